using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Writes into the binding settings it was given; the caller keeps ownership of that object.
    /// </summary>
    public class DropDownTreeBindingSettingsBuilder : IHideObjectMembers
    {
        private DropDownTreeBindingSettings settings;

        public DropDownTreeBindingSettingsBuilder(DropDownTreeBindingSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// Specifies whether lazy loading is enabled or not. By default, lazy loading is enabled.
        /// </summary>
        public DropDownTreeBindingSettingsBuilder Enabled(bool value)
        {
            settings.Enabled = value;

            return this;
        }

        /// <summary>
        /// Explicit interface member, so GetType does not show among the chainable methods.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
