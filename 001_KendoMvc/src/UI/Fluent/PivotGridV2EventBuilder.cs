/*
 * Records which client functions handle the PivotGridV2 events. Each method hands the base
 * EventBuilder's Handler a fixed camelCase event name with the given function name and returns the
 * builder for chaining. The six events and their keys match PivotGridEventBuilder's one for one.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the PivotGridV2 events.
    /// </summary>
    public class PivotGridV2EventBuilder : EventBuilder
    {
        /// <summary>
        /// PivotGridV2Builder.Events passes the grid's own Events dictionary here.
        /// </summary>
        public PivotGridV2EventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public PivotGridV2EventBuilder DataBinding(string handler)
        {
            Handler("dataBinding", handler);
            return this;
        }

        public PivotGridV2EventBuilder DataBound(string handler)
        {
            Handler("dataBound", handler);
            return this;
        }

        public PivotGridV2EventBuilder ExpandMember(string handler)
        {
            Handler("expandMember", handler);
            return this;
        }

        public PivotGridV2EventBuilder CollapseMember(string handler)
        {
            Handler("collapseMember", handler);
            return this;
        }

        public PivotGridV2EventBuilder ExcelExport(string handler)
        {
            Handler("excelExport", handler);
            return this;
        }

        public PivotGridV2EventBuilder PdfExport(string handler)
        {
            Handler("pdfExport", handler);
            return this;
        }
    }
}
