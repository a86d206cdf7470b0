namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Names the client handlers of chart breadcrumb events.
    /// </summary>
    public class ChartBreadcrumbEventBuilder : EventBuilder
    {
        public ChartBreadcrumbEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public ChartBreadcrumbEventBuilder Click(string handler)
        {
            Handler("click", handler);
            return this;
        }
    }
}
