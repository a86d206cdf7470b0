/*
 * Sets the properties of one ButtonGroupItem through chained calls. The constructor keeps the
 * item, and each method writes to it and returns the builder. Icon and Badge also offer nested
 * builders that run through a callback.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one item of a ButtonGroup.
    /// </summary>
    public class ButtonGroupItemBuilder : IHideObjectMembers
    {
        private readonly ButtonGroupItem container;

        public ButtonGroupItemBuilder(ButtonGroupItem settings)
        {
            container = settings;
        }

        public ButtonGroupItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public ButtonGroupItemBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        /// <summary>
        /// Leaves any name set by Icon(string) in place, because the callback edits IconSettings
        /// only.
        /// </summary>
        public ButtonGroupItemBuilder Icon(Action<ButtonGroupItemIconSettingsBuilder> configurator)
        {
            configurator(new ButtonGroupItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ButtonGroupItemBuilder EndIcon(string value)
        {
            container.EndIcon = value;
            return this;
        }

        public ButtonGroupItemBuilder IconClass(string value)
        {
            container.IconClass = value;
            return this;
        }

        public ButtonGroupItemBuilder Encoded(bool value)
        {
            container.Encoded = value;
            return this;
        }

        public ButtonGroupItemBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public ButtonGroupItemBuilder Selected(bool value)
        {
            container.Selected = value;
            return this;
        }

        /// <summary>
        /// Turns value into a dictionary with ToDictionary and merges it into the item's existing
        /// HtmlAttributes. Repeated calls therefore add to what earlier calls set instead of
        /// replacing the whole dictionary.
        /// </summary>
        public ButtonGroupItemBuilder HtmlAttributes(object value)
        {
            container.HtmlAttributes.Merge(value.ToDictionary());
            return this;
        }

        /// <summary>
        /// Wraps container.Badge, and the callback runs before this method returns.
        /// </summary>
        public ButtonGroupItemBuilder Badge(Action<ButtonGroupItemBadgeBuilder> configurator)
        {
            configurator(new ButtonGroupItemBadgeBuilder(container.Badge));
            return this;
        }
    }
}
