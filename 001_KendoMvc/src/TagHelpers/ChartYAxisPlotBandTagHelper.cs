/*
 * Represents one chart-y-axis-plot-band element inside plot-bands and turns its attributes into a
 * dictionary of chart options. AddSelfToParent appends the band to the enclosing
 * ChartYAxisPlotBandsTagHelper found in context.Items. A nested label element assigns itself to
 * Label the same way. When ChartYAxisTagHelper serializes its PlotBands, it calls Serialize on
 * each band, which delegates to SerializeSettings.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    [HtmlTargetElement("chart-y-axis-plot-band", ParentTag = "plot-bands", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartYAxisPlotBandTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisPlotBandTagHelper"/> class.
        /// </summary>
        public ChartYAxisPlotBandTagHelper()
            : base()
        {            
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartYAxisPlotBandsTagHelper);
            // Without a registered parent the band is added nowhere and no error is raised, so it
            // never reaches the serialized axis.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisPlotBandsTagHelper).Add(this);
            }
        }
        
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// The background color of the band.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The start value of the band.
        /// </summary>
        public object From { get; set; }

        /// <summary>
        /// The plot band label settings.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChartYAxisPlotBandLabelSettingsTagHelper Label { get; set; }

        /// <summary>
        /// The background opacity of the band.
        /// </summary>
        public double? Opacity { get; set; }

        /// <summary>
        /// The end value of the band.
        /// </summary>
        public object To { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
                        
            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            // From and To are objects and are only null-checked, so a value of 0 or a date is
            // still emitted.
            if (From != null)
            {
                result["from"] = From;
            }

            if (Label != null)
            {
                var label = Label.Serialize();

                // An empty label dictionary is dropped, so a bare label tag with no attributes and
                // no non-empty children adds no label key.
                if (label.Any())
                {
                    result["label"] = label;
                }
            }

            // Opacity of 0 has a value and is kept; only an unset opacity is skipped.
            if (Opacity.HasValue)
            {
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
