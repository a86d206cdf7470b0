/*
 * Turns a self-closing row tag into a GridLayoutRow that holds only its Height, and appends that
 * row to the enclosing grid layout's Rows list.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One row of a grid layout tag.
    /// </summary>
    [HtmlTargetElement("gridlayout-row", ParentTag = "kendo-gridlayout", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridLayoutRowTagHelper : TagHelperCollectionItemBase
    {
        public string Height { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no GridLayoutTagHelper in context.Items the row is dropped; a null Height is
            // passed on as null.
            if (context.Items.ContainsKey(typeof(GridLayoutTagHelper)))
            {
                (context.Items[typeof(GridLayoutTagHelper)] as GridLayoutTagHelper).Rows.Add(new UI.GridLayoutRow { Height = Height });
            }
        }
    }
}
