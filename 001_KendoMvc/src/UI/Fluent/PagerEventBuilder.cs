using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the Pager events.
    /// </summary>
    public class PagerEventBuilder : EventBuilder
    {
        public PagerEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public PagerEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
