/*
 * Gathers the value-axis-item tags of one value-axis element into a list and hands itself to the
 * chart as ValueAxis. The chart's serializer writes that list only when it holds at least one
 * item.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The value axes of a chart; each value-axis-item adds one.
    /// </summary>
    [HtmlTargetElement("value-axis", ParentTag = "kendo-chart")]
    [HtmlTargetElement("value-axis", ParentTag = "kendo-sparkline")]
    [HtmlTargetElement("value-axis", ParentTag = "kendo-stockchart")]
    [RestrictChildren("value-axis-item")]
    [SuppressTagRendering]
    public class ChartValueAxisTagHelperCollection : TagHelperCollectionBase<ChartValueAxisTagHelper>
    {
        public ChartValueAxisTagHelperCollection() : base(new List<ChartValueAxisTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the object under the ChartTagHelper key, whatever the parent tag. With no
        /// such entry the collection is dropped.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as ChartTagHelper).ValueAxis = this;
            }
        }

        /// <summary>
        /// Exposes the base's InternalRef list; the items' Add calls fill it in tag order.
        /// </summary>
        public IList<ChartValueAxisTagHelper> ValueAxis { get { return InternalRef; } }
    }
}
