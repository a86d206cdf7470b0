/*
 * Renders the spreadsheet as an empty div with its id, and builds the script that initializes the
 * client Spreadsheet. ProcessAsync awaits the children but discards their output, so the excel and
 * toolbar tags can set Excel and Toolbar before anything is serialized. SerializeSettings writes
 * each scalar option through the Write helper only when it was given, then adds the nested excel
 * and toolbar objects. SerializeEvents does the same for handlers through WriteHandler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the spreadsheet: its div and initialization script, with the Excel export
    /// settings and the toolbar given by child tags.
    /// </summary>
    [HtmlTargetElement("kendo-spreadsheet")]
    [RestrictChildren("excel", "toolbar")]
    public class SpreadsheetTagHelper : TagHelperBase
    {
        public SpreadsheetTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public SpreadsheetExcelSettingsTagHelper Excel { get; set; }

        [HtmlAttributeNotBound]
        public SpreadsheetToolbarTagHelper Toolbar { get; set; }

        public string ActiveSheet { get; set; }

        public double? ColumnWidth { get; set; }

        public int? Columns { get; set; }

        public double? HeaderHeight { get; set; }

        public double? HeaderWidth { get; set; }

        public double? RowHeight { get; set; }

        public int? Rows { get; set; }

        public bool? UseCultureDecimals { get; set; }

        public string OnChange { get; set; }

        public string OnRender { get; set; }

        public string OnExcelExport { get; set; }

        public string OnExcelImport { get; set; }

        public string OnSelect { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clears the child content, so the markup of the excel and toolbar tags never appears
            // in the page; those tags contribute only settings.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Spreadsheet", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            WriteHandler(events, "change", OnChange);
            WriteHandler(events, "render", OnRender);
            WriteHandler(events, "excelExport", OnExcelExport);
            WriteHandler(events, "excelImport", OnExcelImport);
            WriteHandler(events, "select", OnSelect);

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // The active sheet is written only when HasValue holds for it; the numeric and boolean
            // options below go through Write instead.
            if (ActiveSheet.HasValue())
            {
                settings["activeSheet"] = ActiveSheet;
            }

            Write(settings, "columnWidth", ColumnWidth);
            Write(settings, "columns", Columns);
            Write(settings, "headerHeight", HeaderHeight);
            Write(settings, "headerWidth", HeaderWidth);
            Write(settings, "rowHeight", RowHeight);
            Write(settings, "rows", Rows);
            Write(settings, "useCultureDecimals", UseCultureDecimals);

            // The excel key is written only when the export settings serialize to at least one
            // entry, so a bare excel tag adds nothing.
            if (Excel != null)
            {
                var excel = Excel.Serialize();
                if (excel.Any())
                {
                    settings["excel"] = excel;
                }
            }

            // Unlike excel, the toolbar is written whenever its tag is present. A toolbar tag with
            // no tabs serializes to the value true rather than to an empty object.
            if (Toolbar != null)
            {
                settings["toolbar"] = Toolbar.Serialize();
            }

            return settings;
        }

        /// <summary>
        /// Registers the handler under the client event name only when HasValue holds for it, so an
        /// event with no handler is left out.
        /// </summary>
        private void WriteHandler(IDictionary<string, object> events, string name, string handler)
        {
            if (handler.HasValue())
            {
                events[name] = CreateHandler(handler);
            }
        }

        /// <summary>
        /// Stores the unwrapped value, boxed, only when the nullable has one. For example, Rows =
        /// 200 stores the int 200 under rows, while Rows = null leaves the key absent.
        /// </summary>
        private static void Write<T>(IDictionary<string, object> settings, string key, T? value) where T : struct
        {
            if (value.HasValue)
            {
                settings[key] = value.Value;
            }
        }
    }
}
