/*
 * Builds a grid's context menu options from the head and body tags, which attach themselves here,
 * and registers itself as the grid's ContextMenu.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The context menus of a kendo-grid: the items of the header's menu (head) and of the rows' menu (body).
    /// </summary>
    [HtmlTargetElement("context-menu", ParentTag = "kendo-grid", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("head", "body")]
    [SuppressTagRendering]
    public class GridContextMenuSettingsTagHelper : TagHelperChildBase
    {
        public bool? Enabled { get; set; }

        [HtmlAttributeNotBound]
        public GridContextMenuHeadTagHelper Head { get; set; }

        [HtmlAttributeNotBound]
        public GridContextMenuBodyTagHelper Body { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(GridTagHelper), out var grid))
            {
                (grid as GridTagHelper).ContextMenu = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // Each menu is a list of item dictionaries in tag order, written only when it has
            // items; with both empty the result is an empty dictionary, and Enabled is not part of
            // it.
            if (Head != null && Head.Any())
            {
                settings["head"] = Head.Select(item => item.Serialize()).ToList();
            }

            if (Body != null && Body.Any())
            {
                settings["body"] = Body.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
