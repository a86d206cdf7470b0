/*
 * Gathers the chart wizard's message strings for the window, the export actions, the tabs, and the
 * chart, data and format sections, and writes them into one JSON dictionary. Plain strings are
 * copied when they pass HasValue, and each nested message object is serialized with ToJson and
 * attached under its key only when it produced entries. As a result, a wizard with no custom
 * messages serializes to an empty dictionary.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides messages for the ChartWizard.
    /// </summary>
    public class ChartWizardMessagesSettings : JsonObject
    {
        /// <summary>
        /// All five nested message objects are built here because Serialize calls ToJson on each of
        /// them with no null check, so they are expected to stay non-null.
        /// </summary>
        public ChartWizardMessagesSettings()
        {
            Window = new ChartWizardMessagesWindowSettings();
            Tab = new ChartWizardMessagesTabSettings();
            Chart = new ChartWizardMessagesChartSettings();
            Data = new ChartWizardMessagesDataSettings();
            Format = new ChartWizardMessagesFormatSettings();
        }

        public ChartWizardMessagesWindowSettings Window { get; set; }

        public string Export { get; set; }

        public string ExportPDF { get; set; }

        public string ExportSVG { get; set; }

        public string ExportPNG { get; set; }

        public ChartWizardMessagesTabSettings Tab { get; set; }

        public ChartWizardMessagesChartSettings Chart { get; set; }

        public ChartWizardMessagesDataSettings Data { get; set; }

        public ChartWizardMessagesFormatSettings Format { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var window = Window.ToJson();
            if (window.Any())
            {
                json["window"] = window;
            }

            if (Export.HasValue())
            {
                json["export"] = Export;
            }

            // The three export-format labels are independent of each other: setting only ExportPDF
            // adds just "exportPDF", next to "export" if that is also set.
            if (ExportPDF.HasValue())
            {
                json["exportPDF"] = ExportPDF;
            }
            if (ExportSVG.HasValue())
            {
                json["exportSVG"] = ExportSVG;
            }
            if (ExportPNG.HasValue())
            {
                json["exportPNG"] = ExportPNG;
            }

            var tab = Tab.ToJson();
            if (tab.Any())
            {
                json["tab"] = tab;
            }

            var chart = Chart.ToJson();
            if (chart.Any())
            {
                json["chart"] = chart;
            }

            var data = Data.ToJson();
            if (data.Any())
            {
                json["data"] = data;
            }

            var format = Format.ToJson();
            if (format.Any())
            {
                json["format"] = format;
            }
        }
    }
}
