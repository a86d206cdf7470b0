/*
 * Builds up a SplitButton by writing each fluent call onto the component and returning the same
 * builder. Nested parts (items, popup, messages, arrow icon, icon settings) are handed to small
 * builders that wrap objects the component already owns, so their changes land on the component
 * directly. Order matters only for the icon: the callback form of Icon clears any string icon set
 * before it.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a SplitButton; each call overwrites the value an earlier call set.
    /// </summary>
    public class SplitButtonBuilder : WidgetBuilderBase<SplitButton, SplitButtonBuilder>, IHideObjectMembers
    {
        public SplitButtonBuilder(SplitButton component)
            : base(component)
        {
        }

        public SplitButtonBuilder Text(string value)
        {
            Component.Text = value;
            return this;
        }

        public SplitButtonBuilder Enabled(bool value)
        {
            Component.Enabled = value;
            return this;
        }

        /// <summary>
        /// Sets the plain string icon. A later call to the callback overload of Icon resets this to
        /// null, but calling this after the callback overload leaves the icon settings in place
        /// alongside it.
        /// </summary>
        public SplitButtonBuilder Icon(string value)
        {
            Component.Icon = value;
            return this;
        }

        public SplitButtonBuilder EndIcon(string value)
        {
            Component.EndIcon = value;
            return this;
        }

        public SplitButtonBuilder IconClass(string value)
        {
            Component.IconClass = value;
            return this;
        }

        public SplitButtonBuilder ImageUrl(string value)
        {
            Component.ImageUrl = value;
            return this;
        }

        public SplitButtonBuilder SpriteCssClass(string value)
        {
            Component.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// The factory wraps the component's own item list, and each Add in the callback appends to
        /// it. Calling Items again adds more items after the existing ones instead of replacing
        /// them, which is the one exception to the overwrite rule of this builder.
        /// </summary>
        public SplitButtonBuilder Items(Action<SplitButtonItemFactory> configurator)
        {
            configurator(new SplitButtonItemFactory(Component.Items));
            return this;
        }

        public SplitButtonBuilder ItemTemplateId(string value)
        {
            Component.ItemTemplateId = value;
            return this;
        }

        public SplitButtonBuilder ItemTemplateHandler(string value)
        {
            Component.ItemTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// The settings builder wraps the component's existing popup object rather than a new one.
        /// Repeated calls therefore accumulate, and each call changes only the fields its callback
        /// sets.
        /// </summary>
        public SplitButtonBuilder Popup(Action<SplitButtonPopupSettingsBuilder> configurator)
        {
            configurator(new SplitButtonPopupSettingsBuilder(Component.Popup));
            return this;
        }

        public SplitButtonBuilder Messages(Action<SplitButtonMessagesSettingsBuilder> configurator)
        {
            configurator(new SplitButtonMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public SplitButtonBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public SplitButtonBuilder Rounded(Rounded value)
        {
            Component.Rounded = value;
            return this;
        }

        public SplitButtonBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public SplitButtonBuilder ThemeColor(ThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        /// <summary>
        /// Like Popup, this edits the component's existing arrow icon settings in place, so several
        /// calls merge their values.
        /// </summary>
        public SplitButtonBuilder ArrowIcon(Action<SplitButtonArrowIconSettingsBuilder> configurator)
        {
            configurator(new SplitButtonArrowIconSettingsBuilder(Component.ArrowIcon));
            return this;
        }

        public SplitButtonBuilder Icon(Action<SplitButtonIconSettingsBuilder> configurator)
        {
            // The string icon is cleared before the icon settings are configured. With this order,
            // Icon("x") followed by Icon(cfg) leaves only the settings object.
            Component.Icon = null;
            configurator(new SplitButtonIconSettingsBuilder(Component.IconSettings));
            return this;
        }

        /// <summary>
        /// This stores the inline template text and leaves ItemTemplateId and ItemTemplateHandler
        /// untouched, so all three can be set together.
        /// </summary>
        public SplitButtonBuilder ItemTemplate(string value)
        {
            Component.ItemTemplate = value;
            return this;
        }
    }
}
