/*
 * Writes an icon name and IconVariant onto the DropDownButtonIconSettings object given to the
 * constructor. Each setter returns the builder, and a later call replaces the earlier value.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class DropDownButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly DropDownButtonIconSettings container;

        public DropDownButtonIconSettingsBuilder(DropDownButtonIconSettings settings)
        {
            container = settings;
        }

        public DropDownButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public DropDownButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
