/*
 * Copies a root-pane tag's Id, Type and Orientation onto the RootPane of the enclosing dock
 * manager helper. It then points the pane-list key in context.Items at that root's Panes, so the
 * top-level pane tags, which look up that key, append themselves to the root.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The root pane of a dock manager tag; its pane tags become its panes.
    /// </summary>
    [HtmlTargetElement("root-pane", ParentTag = "kendo-dockmanager")]
    [RestrictChildren("pane")]
    [SuppressTagRendering]
    public class DockManagerRootPaneTagHelper : TagHelperChildBase
    {
        public string Id { get; set; }

        public string Type { get; set; }

        public string Orientation { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a dock manager helper stored in context.Items, nothing is copied and the key
            // is not set, so the pane tags find no list to join.
            if (context.Items.ContainsKey(typeof(DockManagerTagHelper)))
            {
                var root = (context.Items[typeof(DockManagerTagHelper)] as DockManagerTagHelper).RootPane;
                root.Id = Id;
                root.Type = Type;
                root.Orientation = Orientation;
                context.Items[typeof(DockManagerPaneTagHelper)] = root.Panes;
            }
        }
    }
}
