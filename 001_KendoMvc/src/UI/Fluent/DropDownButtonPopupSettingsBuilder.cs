/*
 * Holds the DropDownButtonPopupSettings object it is given and writes the AppendTo string onto it
 * unchanged. The method returns the builder, so it chains inside a configuration delegate.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets the popup of a DropDownButton.
    /// </summary>
    public class DropDownButtonPopupSettingsBuilder : IHideObjectMembers
    {
        private readonly DropDownButtonPopupSettings container;

        public DropDownButtonPopupSettingsBuilder(DropDownButtonPopupSettings settings)
        {
            container = settings;
        }

        public DropDownButtonPopupSettingsBuilder AppendTo(string value)
        {
            container.AppendTo = value;
            return this;
        }
    }
}
