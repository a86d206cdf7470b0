using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for `ChartXAxisPlotBand`.
    /// </summary>
    [HtmlTargetElement("chart-x-axis-plot-band", ParentTag = "plot-bands", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartXAxisPlotBandTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Creates a new instance of <see cref="ChartXAxisPlotBandTagHelper"/>.
        /// </summary>
        public ChartXAxisPlotBandTagHelper()
        {
        }

        /// <summary>
        /// Processes the tag helper.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Bands are added to the collection, not assigned, so several bands are kept in document
        /// order. A band outside a plot-bands tag is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartXAxisPlotBandsTagHelper)))
            {
                ((ChartXAxisPlotBandsTagHelper)context.Items[typeof(ChartXAxisPlotBandsTagHelper)]).Add(this);
            }
        }

        /// <summary>
        /// Serializes the properties of this instance to an object.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The background color of the plot band in CSS format, for example "red" or "#FF0000".
        /// </summary>
        public string? Color { get; set; }

        /// <summary>
        /// The starting category value of the plot band.
        /// </summary>
        public object? From { get; set; }

        /// <summary>
        /// Configures the labels' options.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartXAxisPlotBandLabelSettingsTagHelper? Label { get; set; }

        /// <summary>
        /// The plot band opacity.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// The ending category value of the plot band.
        /// </summary>
        public object? To { get; set; }

        /// <summary>
        /// Serializes the 'ChartXAxisPlotBand' properties of this instance to a dictionary.
        /// </summary>
        /// <returns>A serialized object ready to be converted to JSON.</returns>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            // From and To are objects checked only for null, so values such as 0 pass through
            // unconverted.
            if (From != null)
            {
                result["from"] = From;
            }

            if (Label != null)
            {
                var serializedChildSettings = Label.Serialize();
                // A label tag that sets nothing serializes empty, so no "label" key is written.
                if (serializedChildSettings.Any())
                {
                    result["label"] = serializedChildSettings;
                }
            }

            if (Opacity.HasValue)
            {
                // An opacity of 0 is written, because only null is skipped.
                result["opacity"] = Opacity;
            }

            if (To != null)
            {
                result["to"] = To;
            }

            return result;
        }
    }
}
