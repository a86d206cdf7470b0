/*
 * Collects the column tags of a grid, in tag order, and attaches the collection to the enclosing
 * grid tag as its Columns.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The columns of a kendo-grid, in the order of their column tags.
    /// </summary>
    [HtmlTargetElement("columns", ParentTag = "kendo-grid")]
    [RestrictChildren("column")]
    [SuppressTagRendering]
    public class GridColumnsTagHelper : TagHelperCollectionBase<GridColumnTagHelper>
    {
        public GridColumnsTagHelper() : base([])
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content runs first, so each column tag has added itself to this collection
            // before base processing continues.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(GridTagHelper);
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as GridTagHelper).Columns = this;
            }
        }
    }
}
