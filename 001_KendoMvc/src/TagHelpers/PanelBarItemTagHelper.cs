/*
 * Represents one PanelBar item and, through Items, the items nested inside it, forming a tree that
 * mirrors the markup. Each item attaches itself either to the nearest enclosing item or to the
 * PanelBar. Serialize walks the tree recursively, writing only the values that were set and a
 * nested "items" list where there are children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One item of a PanelBar tag, with the items nested in it.
    /// </summary>
    [HtmlTargetElement("panelbar-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class PanelBarItemTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Id is copied into the settings as "id"; it is separate from any id the PanelBar
        /// generates for its list.
        /// </summary>
        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public bool? Expanded { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        public string Content { get; set; }

        public string ContentUrl { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        [HtmlAttributeNotBound]
        public List<PanelBarItemTagHelper> Items { get; } = new List<PanelBarItemTagHelper>();

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A nested item joins the item around it; a top-level item joins the widget.
            if (context.Items.ContainsKey(typeof(PanelBarItemTagHelper)))
            {
                (context.Items[typeof(PanelBarItemTagHelper)] as PanelBarItemTagHelper).Items.Add(this);
            }
            else if (context.Items.ContainsKey(typeof(PanelBarTagHelper)))
            {
                (context.Items[typeof(PanelBarTagHelper)] as PanelBarTagHelper).Items.Add(this);
            }
        }

        /// <summary>
        /// Strings are written only when HasValue() holds. Nullable flags are written whenever they
        /// are set, so Expanded=false still gives "expanded": false.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            if (Expanded.HasValue)
            {
                settings["expanded"] = Expanded;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Content.HasValue())
            {
                settings["content"] = Content;
            }

            if (ContentUrl.HasValue())
            {
                settings["contentUrl"] = ContentUrl;
            }

            // An item with two nested items gives "items": [{…}, {…}]. An item with no children
            // has no "items" key.
            if (Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            return settings;
        }
    }
}
