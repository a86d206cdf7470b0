/*
 * Groups the x-axis-item tags of a chart, sparkline or stock chart into one list, which the items
 * fill through Add, and exposes that list as XAxis. The collection attaches itself as XAxis of a
 * ChartTagHelper when one is stored in context.Items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The x axes of a chart; each x-axis-item adds one.
    /// </summary>
    [HtmlTargetElement("x-axis", ParentTag = "kendo-chart")]
    [HtmlTargetElement("x-axis", ParentTag = "kendo-sparkline")]
    [HtmlTargetElement("x-axis", ParentTag = "kendo-stockchart")]
    [RestrictChildren("x-axis-item")]
    [SuppressTagRendering]
    public class ChartXAxisTagHelperCollection : TagHelperCollectionBase<ChartXAxisTagHelper>
    {
        /// <summary>
        /// The new list is handed to the base class, and the XAxis property returns it through
        /// InternalRef.
        /// </summary>
        public ChartXAxisTagHelperCollection() : base(new List<ChartXAxisTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Only ChartTagHelper is looked up here. Under kendo-sparkline or kendo-stockchart, the
        /// collection is attached only if a ChartTagHelper is also stored under that key.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as ChartTagHelper).XAxis = this;
            }
        }

        public IList<ChartXAxisTagHelper> XAxis { get { return InternalRef; } }
    }
}
