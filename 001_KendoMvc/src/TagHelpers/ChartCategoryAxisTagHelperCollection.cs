/*
 * Gathers the category-axis-item tags of a chart, sparkline or stock chart into one list and hands
 * that list to the parent chart. The base class receives a new empty list, which CategoryAxis then
 * exposes through InternalRef.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("category-axis", ParentTag = "kendo-chart")]
    [HtmlTargetElement("category-axis", ParentTag = "kendo-sparkline")]
    [HtmlTargetElement("category-axis", ParentTag = "kendo-stockchart")]
    [RestrictChildren("category-axis-item")]
    [SuppressTagRendering]
    public class ChartCategoryAxisTagHelperCollection : TagHelperCollectionBase<ChartCategoryAxisTagHelper>
    {
        public ChartCategoryAxisTagHelperCollection() : base(new List<ChartCategoryAxisTagHelper>()) { }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
           await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Only a ChartTagHelper entry in context.Items receives the collection; without it nothing
        /// is assigned here.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(ChartTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as ChartTagHelper).CategoryAxis = this;
            }
        }

        public IList<ChartCategoryAxisTagHelper> CategoryAxis { get { return InternalRef; } }
    }
}
