/*
 * Fluent setter for the icon settings of a single floating action button item, used by the item
 * builder's Icon overload. It writes Name and Variant onto the settings it received and returns
 * itself for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingActionButtonItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly FloatingActionButtonItemIconSettings container;
        public FloatingActionButtonItemIconSettingsBuilder(FloatingActionButtonItemIconSettings settings)
        {
            container = settings;
        }
        public FloatingActionButtonItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public FloatingActionButtonItemIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
