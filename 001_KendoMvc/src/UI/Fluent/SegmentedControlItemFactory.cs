/*
 * Appends segmented control items to a list owned by the caller and returns a builder for each new
 * item.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class SegmentedControlItemFactory : IHideObjectMembers
    {
        private readonly List<SegmentedControlItem> container;

        public SegmentedControlItemFactory(List<SegmentedControlItem> container)
        {
            this.container = container;
        }

        public virtual SegmentedControlItemBuilder Add()
        {
            var item = new SegmentedControlItem();

            // The item is added before the builder is returned, so it stays in the list even if it
            // is never configured.
            container.Add(item);

            return new SegmentedControlItemBuilder(item);
        }
    }
}
