/*
 * Maps each Spreadsheet event to a handler string. Every method passes a fixed event name and the
 * caller's handler to the Handler method of the base class, then returns itself for chaining.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Names the client functions that handle the Spreadsheet events.
    /// </summary>
    public class SpreadsheetEventBuilder : EventBuilder
    {
        public SpreadsheetEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public SpreadsheetEventBuilder Change(string handler)
        {
            // The event name is a fixed lower-camel string. Changing its spelling changes which
            // event the handler is filed under.
            Handler("change", handler);
            return this;
        }

        public SpreadsheetEventBuilder Render(string handler)
        {
            Handler("render", handler);
            return this;
        }

        public SpreadsheetEventBuilder ExcelExport(string handler)
        {
            Handler("excelExport", handler);
            return this;
        }

        public SpreadsheetEventBuilder ExcelImport(string handler)
        {
            Handler("excelImport", handler);
            return this;
        }

        public SpreadsheetEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }
    }
}
