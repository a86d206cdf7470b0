using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A pane of a dock manager tag: its pane tags are nested in it, its other content is its content.
    /// </summary>
    [HtmlTargetElement("pane", ParentTag = "root-pane")]
    [HtmlTargetElement("pane", ParentTag = "pane")]
    [SuppressTagRendering]
    public class DockManagerPaneTagHelper : TagHelperChildBase
    {
        private readonly DockManagerPane pane = new DockManagerPane();

        public string Id { get; set; }

        public string Type { get; set; }

        public string Orientation { get; set; }

        public string Title { get; set; }

        public string Size { get; set; }

        public bool? Closeable { get; set; }

        public bool? Unpinnable { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            pane.Id = Id;
            pane.Type = Type;
            pane.Orientation = Orientation;
            pane.Title = Title;
            pane.Size = Size;
            pane.Closeable = Closeable;
            pane.Unpinnable = Unpinnable;

            // The nested panes join this pane's list; they write nothing, so what is left is the content.
            context.Items[typeof(DockManagerPaneTagHelper)] = pane.Panes;
            var content = await output.GetChildContentAsync();
            if (!content.IsEmptyOrWhiteSpace)
            {
                pane.Content = content.GetContent().Trim();
            }

            output.SuppressOutput();
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(DockManagerPaneTagHelper), out var panes))
            {
                (panes as List<DockManagerPane>).Add(pane);
            }
        }
    }
}
