/*
 * Collects the gantt-column tags of a gantt and hands the collection to the enclosing gantt tag,
 * which serializes the columns in the order they were added.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The columns of the gantt's task list, one gantt-column child each.
    /// </summary>
    [HtmlTargetElement("columns", ParentTag = "kendo-gantt")]
    [RestrictChildren("gantt-column")]
    [SuppressTagRendering]
    public class GanttColumnsTagHelper : TagHelperCollectionBase<GanttColumnTagHelper>
    {
        public GanttColumnsTagHelper()
            : base(new List<GanttColumnTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GanttTagHelper);

            // The collection starts empty; with no GanttTagHelper entry in context.Items it is not
            // attached, and an attached but empty collection writes no columns setting.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as GanttTagHelper).Columns = this;
            }
        }
    }
}
