namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.IO;
    using Kendo.Mvc.Infrastructure;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="ActionSheetActionButton" />.
    /// </summary>
    public class ActionSheetActionButtonBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Settings are written straight into this instance with nothing copied, so configuration
        /// after Add still affects the button.
        /// </summary>
        private readonly ActionSheetActionButton container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ActionSheetActionButtonBuilder" /> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ActionSheetActionButtonBuilder(ActionSheetActionButton settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the handler that will be executed when the button is clicked.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public ActionSheetActionButtonBuilder Click(Func<object, object> handler)
        {
            // The delegate and the handler name go to separate properties on Click, so setting one
            // does not clear the other.
            container.Click.TemplateDelegate = handler;
            return this;
        }

        /// <summary>
        /// Specifies the name of the handler that will be executed when the button is clicked.
        /// </summary>
        /// <param name="handler">The handler name.</param>
        public ActionSheetActionButtonBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;
            return this;
        }

        public ActionSheetActionButtonBuilder Disabled(bool value)
        {
            container.Disabled = value;
            return this;
        }

        public ActionSheetActionButtonBuilder Icon(string icon)
        {
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// The configurator edits the IconSettings instance in place. This is separate from the
        /// Icon string, and both can be set.
        /// </summary>
        public ActionSheetActionButtonBuilder Icon(Action<ActionSheetActionButtonIconSettingsBuilder> configurator)
        {
            configurator(new ActionSheetActionButtonIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public ActionSheetActionButtonBuilder IconClass(string value)
        {
            container.IconClass = value;
            return this;
        }

        public ActionSheetActionButtonBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public ActionSheetActionButtonBuilder Size(ComponentSize value)
        {
            container.Size = value;
            return this;
        }

        public ActionSheetActionButtonBuilder Rounded(Rounded value)
        {
            container.Rounded = value;
            return this;
        }

        public ActionSheetActionButtonBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;
            return this;
        }

        public ActionSheetActionButtonBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;
            return this;
        }
    }
}
