/*
 * Builds one cell of a grid layout from the tag's placement attributes and its rendered child
 * markup, and adds it to the enclosing GridLayoutTagHelper's Items list. AddSelfToParent finds
 * that parent in context.Items under the GridLayoutTagHelper type key.
 */
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One item of a grid layout tag: its place in the grid and its content.
    /// </summary>
    [HtmlTargetElement("gridlayout-item", ParentTag = "kendo-gridlayout")]
    [SuppressTagRendering]
    public class GridLayoutItemTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// The parent's list holds this same reference, so the values ProcessAsync writes reach the
        /// list entry whether AddSelfToParent runs before or after them.
        /// </summary>
        private readonly GridLayoutItem item = new GridLayoutItem();

        public int? Row { get; set; }

        public int? Column { get; set; }

        public int? RowSpan { get; set; }

        public int? ColumnSpan { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            item.Row = Row;
            item.Column = Column;
            item.RowSpan = RowSpan;
            item.ColumnSpan = ColumnSpan;
            // The child content is stored as raw HTML for the item's template. Awaiting it also
            // runs any nested tag helpers first.
            item.Template.Html = (await output.GetChildContentAsync()).GetContent();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no grid layout registered in the context, the item is dropped without error.
            if (context.Items.ContainsKey(typeof(GridLayoutTagHelper)))
            {
                (context.Items[typeof(GridLayoutTagHelper)] as GridLayoutTagHelper).Items.Add(item);
            }
        }
    }
}
