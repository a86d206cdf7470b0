/*
 * Fluent builder that sets the text, value, icons and enabled state of one segmented control item.
 * It writes directly into the item it was created with and returns itself after each call.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class SegmentedControlItemBuilder : IHideObjectMembers
    {
        private readonly SegmentedControlItem container;

        public SegmentedControlItemBuilder(SegmentedControlItem settings)
        {
            container = settings;
        }

        public SegmentedControlItemBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public SegmentedControlItemBuilder EndIcon(string value)
        {
            container.EndIcon = value;
            return this;
        }

        public SegmentedControlItemBuilder Icon(string icon)
        {
            // This overload fills IconValue, which is a separate property from the Icon settings
            // object configured by the overload below, so both can be set at once.
            container.IconValue = icon;
            return this;
        }

        public SegmentedControlItemBuilder Icon(Action<SegmentedControlItemIconSettingsBuilder> configurator)
        {
            // The sub-builder edits the item's existing Icon object in place.
            configurator(new SegmentedControlItemIconSettingsBuilder(container.Icon));
            return this;
        }

        public SegmentedControlItemBuilder IconClass(string value)
        {
            container.IconClass = value;
            return this;
        }

        public SegmentedControlItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public SegmentedControlItemBuilder Value(string value)
        {
            container.Value = value;
            return this;
        }
    }
}
