/*
 * Collects the commands of one tree list column into a list and hands itself to that column. The
 * children run before base processing, so each command has added itself to the list by then.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The row commands of a treelist-column, in order.
    /// </summary>
    [HtmlTargetElement("commands", ParentTag = "treelist-column")]
    [RestrictChildren("treelist-column-command")]
    [SuppressTagRendering]
    public class TreeListColumnCommandsTagHelper : TagHelperCollectionBase<TreeListColumnCommandTagHelper>
    {
        public TreeListColumnCommandsTagHelper() : base(new List<TreeListColumnCommandTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Replaces the column's Commands, so with two commands tags under one column the later
            // one is kept.
            if (context.Items.TryGetValue(typeof(TreeListColumnTagHelper), out var column))
            {
                (column as TreeListColumnTagHelper).Commands = this;
            }
        }
    }
}
