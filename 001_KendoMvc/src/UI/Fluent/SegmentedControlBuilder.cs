/*
 * Fluent builder for a segmented control. Simple options are written straight onto the component
 * it wraps, while Items and Events hand out sub-builders that write into the component's item list
 * and event dictionary. Every method returns the same builder for chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class SegmentedControlBuilder : WidgetBuilderBase<SegmentedControl, SegmentedControlBuilder>
    {
        private readonly SegmentedControl container;

        public SegmentedControlBuilder(SegmentedControl component)
            : base(component)
        {
            container = component;
        }

        public SegmentedControlBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public SegmentedControlBuilder Items(Action<SegmentedControlItemFactory> configurator)
        {
            // The factory receives the component's own Items list, so the items it adds land there
            // directly, and repeated Items calls append rather than replace.
            configurator(new SegmentedControlItemFactory(container.Items));
            return this;
        }

        public SegmentedControlBuilder SelectedValue(string value)
        {
            container.SelectedValue = value;
            return this;
        }

        public SegmentedControlBuilder Size(ComponentSize value)
        {
            container.Size = value;
            return this;
        }

        public SegmentedControlBuilder Rounded(Rounded value)
        {
            container.Rounded = value;
            return this;
        }

        public SegmentedControlBuilder LayoutMode(SegmentedButtonLayoutMode value)
        {
            container.LayoutMode = value;
            return this;
        }

        public SegmentedControlBuilder Events(Action<SegmentedControlEventBuilder> configurator)
        {
            // Handlers go into the base class's Component.Events dictionary.
            configurator(new SegmentedControlEventBuilder(Component.Events));

            return this;
        }
    }
}
