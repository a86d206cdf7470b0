/*
 * Sets the icon name and IconVariant on the DrawerItemIconSettings object passed in by
 * DrawerItemBuilder.Icon. Each setter returns itself, so both calls can chain inside that
 * delegate.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class DrawerItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly DrawerItemIconSettings container;

        public DrawerItemIconSettingsBuilder(DrawerItemIconSettings settings)
        {
            container = settings;
        }

        public DrawerItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public DrawerItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
