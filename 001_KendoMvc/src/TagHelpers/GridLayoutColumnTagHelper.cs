/*
 * Adds a column with the tag's width to the enclosing grid layout's column list instead of
 * collecting the tag itself; the width string is passed on unchanged, and nothing is added when no
 * grid layout is found in context.Items.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One column of a grid layout tag.
    /// </summary>
    [HtmlTargetElement("gridlayout-column", ParentTag = "kendo-gridlayout", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridLayoutColumnTagHelper : TagHelperCollectionItemBase
    {
        public string Width { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(GridLayoutTagHelper)))
            {
                (context.Items[typeof(GridLayoutTagHelper)] as GridLayoutTagHelper).Columns.Add(new UI.GridLayoutColumn { Width = Width });
            }
        }
    }
}
