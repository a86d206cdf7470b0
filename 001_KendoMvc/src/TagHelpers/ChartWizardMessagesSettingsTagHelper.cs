using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the ChartWizard messages configuration.
    /// </summary>
    [RestrictChildren("window", "tab", "chart", "data", "format")]
    [HtmlTargetElement("messages", ParentTag = "kendo-chartwizard", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering()]
    public class ChartWizardMessagesSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Registers itself on the wizard parent. Text options become client-side keys only when
        /// set. Child groups are kept only when they produce at least one key.
        /// </summary>
        public ChartWizardMessagesSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found by its type in context.Items. If no wizard entry is there, these
            // messages are dropped without error. A second messages tag replaces the first,
            // because the property is overwritten, not merged.
            if (context.Items.ContainsKey(typeof(ChartWizardTagHelper)))
            {
                (context.Items[typeof(ChartWizardTagHelper)] as ChartWizardTagHelper).Messages = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }
        /// <summary>
        /// Sets the window component messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesWindowSettingsTagHelper Window { get; set; }
        /// <summary>
        /// Sets the text for the Export button.
        /// </summary>
        public string Export { get; set; }
        /// <summary>
        /// Sets the PDF Export button text.
        /// </summary>

        public string ExportPDF { get; set; }
        /// <summary>
        /// Sets the SVG Export button text.
        /// </summary>
        public string ExportSVG { get; set; }
        /// <summary>
        /// Sets the PNG Export button text.
        /// </summary>

        public string ExportPNG { get; set; }
        /// <summary>
        /// Sets the messages of the tab strip component.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesTabSettingsTagHelper Tab { get; set; }
        /// <summary>
        /// Sets the messages of the Chart step Chart component.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesChartSettingsTagHelper Chart { get; set; }
        /// <summary>
        /// Sets the messages of the Data step editor component.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesDataSettingsTagHelper Data { get; set; }
        /// <summary>
        /// Sets the messages of the Format step Chart component.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartWizardMessagesFormatSettingsTagHelper Format { get; set; }

        /// <summary>
        /// Key names must match the client-side option names exactly, including the casing of
        /// exportPDF, exportSVG and exportPNG. A text option adds a key only when it passes
        /// HasValue(), so a null text never reaches the output.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // Window
            if (this.Window != null)
            {
                var windowSerialized = this.Window.Serialize();
                // An empty child group adds no key, so no empty object reaches the client options.
                if (windowSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["window"] = windowSerialized;
                }
            }
            // Export
            if (this.Export.HasValue())
            {
                result["export"] = this.Export;
            }
            // ExportPDF
            if (this.ExportPDF.HasValue())
            {
                result["exportPDF"] = this.ExportPDF;
            }
            // ExportSVG
            if (this.ExportSVG.HasValue())
            {
                result["exportSVG"] = this.ExportSVG;
            }
            // ExportPNG
            if (this.ExportPNG.HasValue())
            {
                result["exportPNG"] = this.ExportPNG;
            }
            // Tab
            if (this.Tab != null)
            {
                var tabSerialized = this.Tab.Serialize();
                if (tabSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["tab"] = tabSerialized;
                }
            }
            // Chart
            if (this.Chart != null)
            {
                var chartSerialized = this.Chart.Serialize();
                if (chartSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["chart"] = chartSerialized;
                }
            }
            // Data
            if (this.Data != null)
            {
                var dataSerialized = this.Data.Serialize();
                if (dataSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["data"] = dataSerialized;
                }
            }
            // Format
            if (this.Format != null)
            {
                var formatSerialized = this.Format.Serialize();
                if (formatSerialized.Any()) // Only serialize if there is something to serialize.
                {
                    result["format"] = formatSerialized;
                }
            }
            // Never null; the result is an empty dictionary when nothing was set.
            return result;
        }
    }
}
