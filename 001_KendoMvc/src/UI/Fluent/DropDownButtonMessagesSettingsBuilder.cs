/*
 * Fluent wrapper over a button's messages settings. LabelSuffix writes straight to the wrapped
 * settings object and returns the builder for further calls.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class DropDownButtonMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly DropDownButtonMessagesSettings container;

        public DropDownButtonMessagesSettingsBuilder(DropDownButtonMessagesSettings settings)
        {
            container = settings;
        }

        public DropDownButtonMessagesSettingsBuilder LabelSuffix(string value)
        {
            container.LabelSuffix = value;
            return this;
        }
    }
}
