/*
 * Fluent builder that sets the name and variant of a segmented control item's icon by writing into
 * the settings object it was given. Each setter returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class SegmentedControlItemIconSettingsBuilder : IHideObjectMembers
    {
        private readonly SegmentedControlItemIconSettings container;

        public SegmentedControlItemIconSettingsBuilder(SegmentedControlItemIconSettings settings)
        {
            container = settings;
        }

        public SegmentedControlItemIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }
        public SegmentedControlItemIconSettingsBuilder Variant(string value)
        {
            container.Variant = value;
            return this;
        }

    }
}
