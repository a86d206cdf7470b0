/*
 * One pane of a Splitter. The tag adds itself to the SplitterPanesTagHelper found in
 * context.Items. Unlike the split button child tags, it is not marked to suppress rendering: it is
 * output as a div that holds its own child content. Serialize writes only the pane options that
 * are set.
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
    /// One pane of a Splitter tag: its options; its content is rendered in the pane's element.
    /// </summary>
    [HtmlTargetElement("pane", ParentTag = "panes", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class SplitterPaneTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// A string written as given, e.g. "200px" or "30%"; no parsing or range check is done
        /// here. The same holds for Min and Max.
        /// </summary>
        public string Size { get; set; }

        public string Min { get; set; }

        public string Max { get; set; }

        public bool? Collapsible { get; set; }

        public bool? Collapsed { get; set; }

        public bool? Resizable { get; set; }

        public bool? Scrollable { get; set; }

        public string ContentUrl { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Base processing runs first. The child content is then read and set as the element's
            // content, and the tag name is replaced with div.
            await base.ProcessAsync(context, output);
            output.Content.SetHtmlContent(await output.GetChildContentAsync());
            // The pane is rendered as an element holding its content.
            output.TagName = "div";
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A pane outside a panes tag finds no parent and is not added to any splitter.
            if (context.Items.ContainsKey(typeof(SplitterPanesTagHelper)))
            {
                (context.Items[typeof(SplitterPanesTagHelper)] as SplitterPanesTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            // Only set options are added, so a pane with no attributes serializes to an empty
            // dictionary.
            var settings = new Dictionary<string, object>();

            if (Size.HasValue())
            {
                settings["size"] = Size;
            }

            if (Min.HasValue())
            {
                settings["min"] = Min;
            }

            if (Max.HasValue())
            {
                settings["max"] = Max;
            }

            if (Collapsible.HasValue)
            {
                settings["collapsible"] = Collapsible;
            }

            if (Collapsed.HasValue)
            {
                settings["collapsed"] = Collapsed;
            }

            if (Resizable.HasValue)
            {
                settings["resizable"] = Resizable;
            }

            if (Scrollable.HasValue)
            {
                settings["scrollable"] = Scrollable;
            }

            if (ContentUrl.HasValue())
            {
                settings["contentUrl"] = ContentUrl;
            }

            return settings;
        }
    }
}
