#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;



    /// <summary>
    /// Root of the wizard's display texts. Its map groups the window, export, tab, chart, data and
    /// format texts, and each section is present only if something in it is set.
    /// </summary>
    public class ChartWizardMessagesSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The text label value of form section (Export) of the Chart wizard. The default value is Export.
        /// </summary>
        public string Export { get; set; }

        /// <summary>
        /// The text label value of form section (Export as PDF) of the Chart wizard. The default value is Export as PDF.
        /// </summary>
        public string ExportPDF { get; set; }

        /// <summary>
        /// The text label value of form section (Export as SVG) of the Chart wizard. The default value is Export as SVG.
        /// </summary>
        public string ExportSVG { get; set; }

        /// <summary>
        /// The text label value of form section (Export as PNG) of the Chart wizard. The default value is Export as PNG.
        /// </summary>
        public string ExportPNG { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Example: setting only Tab.Data = "Source" yields {"tab": {"data": "Source"}}. Every
        /// other section and all export keys are absent.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // Window, Tab, Chart, Data and Format are created with the instance and never
            // replaced, so their Serialize calls cannot hit null. Empty results are skipped.
            var window = this.Window.Serialize();

            if (window.Any())
            {
                obj["window"] = window;
            }

            // The four export texts sit directly in this map rather than in a nested section. Each
            // is written only when HasValue() holds.
            if(Export.HasValue()) 
            {
                obj["export"] = Export;
            }

            if(ExportPDF.HasValue()) 
            {
                obj["exportPDF"] = ExportPDF;
            }

            if(ExportSVG.HasValue()) 
            {
                obj["exportSVG"] = ExportSVG;
            }

            if(ExportPNG.HasValue()) 
            {
                obj["exportPNG"] = ExportPNG;
            }

            var tab = Tab.Serialize();

            if (tab.Any())
            {
                obj["tab"] = tab;
            }

            // this.Chart is the ChartWizardMessagesChartSettings section, serialized under
            // "chart". It is separate from the ChartWizard back-reference.
            var chart = this.Chart.Serialize();

            if (chart.Any())
            {
                obj["chart"] = chart;
            }

            var data = Data.Serialize();

            if (data.Any())
            {
                obj["data"] = data;
            }

            var format = Format.Serialize();

            if (format.Any())
            {
                obj["format"] = format;
            }

            return obj;
        }

        /// <summary>
        /// The label text values of the Chart wizard window command navigation to handle the series state.
        /// </summary>
        public ChartWizardMessagesWindowSettings<T> Window { get; } = new ChartWizardMessagesWindowSettings<T>();

        /// <summary>
        /// The text label values of form section where navigate/handle the series and categories items.
        /// </summary>
        public ChartWizardMessagesTabSettings<T> Tab { get; } = new ChartWizardMessagesTabSettings<T>();

        /// <summary>
        /// The text label values of form section where navigate and handle the chart title and legend item.
        /// </summary>
        public ChartWizardMessagesChartSettings<T> Chart { get; } = new ChartWizardMessagesChartSettings<T>();

        /// <summary>
        /// The text label values of form section where navigate and handle data item.
        /// </summary>
        public ChartWizardMessagesDataSettings<T> Data { get; } = new ChartWizardMessagesDataSettings<T>();

        /// <summary>
        /// The text label values of form section where navigate, handle and customize the axis labels.
        /// </summary>
        public ChartWizardMessagesFormatSettings<T> Format { get; } = new ChartWizardMessagesFormatSettings<T>();
    }
}
