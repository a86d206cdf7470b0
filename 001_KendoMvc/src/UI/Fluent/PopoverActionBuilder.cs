using System;
using Newtonsoft.Json;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fills in a single popover action. Icon and Click each have two overloads that write
    /// different properties, so both forms can end up set at once.
    /// </summary>
    public class PopoverActionBuilder : IHideObjectMembers
    {
        private readonly PopoverAction container;

        public PopoverActionBuilder(PopoverAction settings)
        {
            container = settings;
        }

        /// <summary>
        /// Fires when the action is clicked.
        /// </summary>
        public PopoverActionBuilder Click(Func<object, object> handler)
        {
            // Stores a server-side delegate on the same Click object as the string overload, which
            // sets HandlerName; neither call clears the other.
            container.Click.TemplateDelegate = handler;

            return this;
        }

        /// <summary>
        /// Fires when the action is clicked.
        /// </summary>
        public PopoverActionBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// The icon of the action.
        /// </summary>
        public PopoverActionBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// The icon settings of the action.
        /// </summary>
        public PopoverActionBuilder Icon(Action<PopoverActionIconSettingsBuilder> configurator)
        {
            // Writes to IconSettings, not Icon, so a string set through Icon(string) stays in
            // place next to these settings.
            configurator(new PopoverActionIconSettingsBuilder(container.IconSettings));

            return this;
        }

        /// <summary>
        /// The CSS class of the icon.
        /// </summary>
        public PopoverActionBuilder IconClass(string value)
        {
            container.IconClass = value;

            return this;
        }

        /// <summary>
        /// The text of the action.
        /// </summary>
        public PopoverActionBuilder Text(string value)
        {
            container.Text = value;

            return this;
        }
    }
}
