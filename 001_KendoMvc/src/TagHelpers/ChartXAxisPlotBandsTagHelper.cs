using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for `ChartXAxisPlotBands`.
    /// </summary>
    [HtmlTargetElement("plot-bands", ParentTag = "x-axis-item")]
    [RestrictChildren("chart-x-axis-plot-band")]
    [SuppressTagRendering]
    public class ChartXAxisPlotBandsTagHelper : TagHelperCollectionBase<ChartXAxisPlotBandTagHelper>
    {
        /// <summary>
        /// Creates a new instance of <see cref="ChartXAxisPlotBandsTagHelper"/>.
        /// </summary>
        public ChartXAxisPlotBandsTagHelper() : base(new List<ChartXAxisPlotBandTagHelper>())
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
        /// The collection attaches to the x-axis tag helper by assignment, so a second plot-bands
        /// tag replaces the first one's bands.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(ChartXAxisTagHelper)))
            {
                ((ChartXAxisTagHelper)context.Items[typeof(ChartXAxisTagHelper)]).PlotBands = this;
            }
        }

        /// <summary>
        /// The plot bands of the x-axis.
        /// </summary>
        public IList<ChartXAxisPlotBandTagHelper> PlotBands => InternalRef;
    }
}
