/*
 * Holds the items of a grid's header context menu, starting from an empty list, and is set as the
 * Head of the enclosing context-menu tag.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The items of a kendo-grid's header's menu, in order.
    /// </summary>
    [HtmlTargetElement("head", ParentTag = "context-menu")]
    [RestrictChildren("context-menu-item", "item")]
    [SuppressTagRendering]
    public class GridContextMenuHeadTagHelper : TagHelperCollectionBase<GridContextMenuCommandTagHelper>
    {
        /// <summary>
        /// Unlike the body, the head accepts both item and context-menu-item children, and both
        /// kinds add themselves to this list.
        /// </summary>
        public GridContextMenuHeadTagHelper() : base(new List<GridContextMenuCommandTagHelper>())
        {
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(GridContextMenuSettingsTagHelper), out var contextMenu))
            {
                (contextMenu as GridContextMenuSettingsTagHelper).Head = this;
            }
        }
    }
}
