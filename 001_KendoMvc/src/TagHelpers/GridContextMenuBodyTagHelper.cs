/*
 * Holds the items of a grid's row context menu, starting from an empty list; each
 * context-menu-item adds itself, and the collection is set as the Body of the enclosing
 * context-menu tag.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The items of a kendo-grid's rows' menu, in order.
    /// </summary>
    [HtmlTargetElement("body", ParentTag = "context-menu")]
    [RestrictChildren("context-menu-item")]
    [SuppressTagRendering]
    public class GridContextMenuBodyTagHelper : TagHelperCollectionBase<GridContextMenuCommandTagHelper>
    {
        public GridContextMenuBodyTagHelper() : base(new List<GridContextMenuCommandTagHelper>())
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no context-menu entry in context.Items the collection is not attached, so its
            // items are not written.
            if (context.Items.TryGetValue(typeof(GridContextMenuSettingsTagHelper), out var contextMenu))
            {
                (contextMenu as GridContextMenuSettingsTagHelper).Body = this;
            }
        }
    }
}
