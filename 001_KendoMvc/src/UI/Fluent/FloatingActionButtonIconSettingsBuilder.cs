/*
 * Fluent setter for a floating action button's icon settings. It holds the settings object given
 * to its constructor, and each method assigns one property and returns the builder so calls can
 * chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingActionButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly FloatingActionButtonIconSettings container;
        public FloatingActionButtonIconSettingsBuilder(FloatingActionButtonIconSettings settings)
        {
            container = settings;
        }
        public FloatingActionButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public FloatingActionButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
