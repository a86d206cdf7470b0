/*
 * Renders a Spreadsheet as an empty div and writes the client script that builds the sheet inside
 * it. WriteInitializationScript serializes the active sheet, the column and row counts, the
 * default column width and row height, the header sizes and the decimal-culture flag. No cell
 * content is produced here. Each option is independent and has no default on the server side, so
 * an unset option is simply absent from the script.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The spreadsheet: its sheets' sizes and the active sheet.
    /// </summary>
    public class Spreadsheet : WidgetBase
    {
        public Spreadsheet(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string ActiveSheet { get; set; }

        public double? ColumnWidth { get; set; }

        public int? Columns { get; set; }

        public double? HeaderHeight { get; set; }

        public double? HeaderWidth { get; set; }

        public double? RowHeight { get; set; }

        public int? Rows { get; set; }

        public bool? UseCultureDecimals { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs at this point, so the options in effect when the view writes the
            // script are the ones sent.
            writer.Write(Initializer.Initialize(Selector, "Spreadsheet", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Event handlers first, then each option that is set; unset options leave their key out.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            var json = base.Serialize();

            if (ActiveSheet.HasValue())
            {
                json["activeSheet"] = ActiveSheet;
            }

            if (ColumnWidth.HasValue)
            {
                // The sizes and counts are nullable numbers, so zero counts as set and is sent;
                // only null is skipped.
                json["columnWidth"] = ColumnWidth;
            }

            if (Columns.HasValue)
            {
                json["columns"] = Columns;
            }

            if (HeaderHeight.HasValue)
            {
                json["headerHeight"] = HeaderHeight;
            }

            if (HeaderWidth.HasValue)
            {
                json["headerWidth"] = HeaderWidth;
            }

            if (RowHeight.HasValue)
            {
                json["rowHeight"] = RowHeight;
            }

            if (Rows.HasValue)
            {
                json["rows"] = Rows;
            }

            if (UseCultureDecimals.HasValue)
            {
                // UseCultureDecimals is sent only when set, so true and false both reach the
                // client explicitly.
                json["useCultureDecimals"] = UseCultureDecimals;
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The div is written empty, carrying only the widget id and the user's attributes.
            var html = new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
