namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The y-axis element directly under kendo-chart. It holds the y-axis-item children in the list
    /// exposed as YAxis.
    /// </summary>
    [HtmlTargetElement("y-axis", ParentTag = "kendo-chart")]
    [RestrictChildren("y-axis-item")]
    [SuppressTagRendering]
    public class ChartYAxisTagHelperCollection : TagHelperCollectionBase<ChartYAxisTagHelper>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartYAxisTagHelperCollection"/> class.
        /// </summary>
        public ChartYAxisTagHelperCollection()
            : base(new List<ChartYAxisTagHelper>())
        {            
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Assigns itself to the chart's YAxis. If no chart is in the context items, the whole
            // axis collection is dropped silently.
            var parentType = typeof(ChartTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartTagHelper).YAxis = this;
            }
        }

        /// <summary>
        /// Specifies the settings of the vertical axis. To configure multiple Y-Axes, provide an array of axis configurations.
        /// </summary>
        public IList<ChartYAxisTagHelper> YAxis { get { return InternalRef; } }
    }
}
