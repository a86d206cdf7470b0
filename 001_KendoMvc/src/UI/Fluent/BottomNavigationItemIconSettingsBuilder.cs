/*
 * Fluent builder whose Name and Variant copy their argument into the wrapped
 * BottomNavigationItemIconSettings and return the builder, so the two calls can be chained in
 * either order.
 */
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class BottomNavigationItemIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Readonly, so the builder cannot be pointed at another settings object after
        /// construction.
        /// </summary>
        private readonly BottomNavigationItemIconSettings container;

        public BottomNavigationItemIconSettingsBuilder(BottomNavigationItemIconSettings settings)
        {
            container = settings;
        }

        public BottomNavigationItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public BottomNavigationItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
