/*
 * Change stores its handler name under the "change" key of the events dictionary supplied by the
 * caller.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class SegmentedControlEventBuilder : EventBuilder
    {
        public SegmentedControlEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public SegmentedControlEventBuilder Change(string handler) {
            Handler("change", handler);
            return this;
        }
    }
}
