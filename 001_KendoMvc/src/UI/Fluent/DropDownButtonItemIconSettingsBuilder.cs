/*
 * Stores Name and Variant for a single DropDownButton item's icon on the
 * DropDownButtonItemIconSettings object passed in. Each call returns the builder, so both can be
 * chained and the last value set wins.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class DropDownButtonItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly DropDownButtonItemIconSettings container;

        public DropDownButtonItemIconSettingsBuilder(DropDownButtonItemIconSettings settings)
        {
            container = settings;
        }

        public DropDownButtonItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public DropDownButtonItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
