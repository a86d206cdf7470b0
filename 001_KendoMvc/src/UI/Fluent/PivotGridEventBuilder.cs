/*
 * Records which client functions handle the PivotGrid events. Each method passes a fixed camelCase
 * event name and the given function name to the base EventBuilder's Handler, then returns the
 * builder so registrations chain.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the PivotGrid events.
    /// </summary>
    public class PivotGridEventBuilder : EventBuilder
    {
        /// <summary>
        /// PivotGridBuilder.Events passes the grid's own Events dictionary here, so registrations
        /// reach the component without a copy step.
        /// </summary>
        public PivotGridEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public PivotGridEventBuilder DataBinding(string handler)
        {
            Handler("dataBinding", handler);
            return this;
        }

        public PivotGridEventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        public PivotGridEventBuilder ExpandMember(string handler)
        {
            Handler("expandMember", handler);
            return this;
        }

        public PivotGridEventBuilder CollapseMember(string handler)
        {
            Handler("collapseMember", handler);
            return this;
        }

        public PivotGridEventBuilder ExcelExport(string handler)
        {
            Handler("excelExport", handler);
            return this;
        }

        public PivotGridEventBuilder PdfExport(string handler)
        {
            Handler("pdfExport", handler);
            return this;
        }
    }
}
