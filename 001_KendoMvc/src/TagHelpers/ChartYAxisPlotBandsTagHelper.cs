/*
 * Collects the chart-y-axis-plot-band children of a plot-bands element into a list and hands that
 * collection to the enclosing y-axis-item's ChartYAxisTagHelper as its PlotBands.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    [HtmlTargetElement("plot-bands", ParentTag = "y-axis-item")]
    [RestrictChildren("chart-y-axis-plot-band")]
    [SuppressTagRendering]
    public class ChartYAxisPlotBandsTagHelper : TagHelperCollectionBase<ChartYAxisPlotBandTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisPlotBandsTagHelper"/> class.
        /// </summary>
        public ChartYAxisPlotBandsTagHelper()
            : base(new List<ChartYAxisPlotBandTagHelper>())
        {            
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartYAxisTagHelper);
            // If no ChartYAxisTagHelper is registered in context.Items, the collection is not
            // attached and its bands are not serialized; a second plot-bands element under the
            // same axis replaces the first.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartYAxisTagHelper).PlotBands = this;
            }
        }

        /// <summary>
        /// The plot bands of the axis.
        /// </summary>
        public IList<ChartYAxisPlotBandTagHelper> PlotBands { get { return InternalRef; } }
    }
}
