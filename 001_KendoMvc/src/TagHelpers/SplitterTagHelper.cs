/*
 * Renders the splitter as a div that wraps the markup of its children, and builds the script that
 * initializes the client Splitter from the serialized settings. ProcessAsync executes the children
 * first, so the panes tag can set Panes, and it keeps their markup in the content field before
 * handing off to the base processing. WriteHtml places that stored markup inside the div.
 * SerializeSettings turns Panes into a list with one entry per pane, in collection order.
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
    /// The tag helper of the Splitter: an element holding its panes.
    /// </summary>
    [HtmlTargetElement("kendo-splitter")]
    public class SplitterTagHelper : TagHelperBase
    {
        /// <summary>
        /// Holds the child markup captured in ProcessAsync. It is null until that method runs, so
        /// WriteHtml relies on the children having been awaited first.
        /// </summary>
        private IHtmlContent content;

        public SplitterTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public SplitterOrientation? Orientation { get; set; }

        [HtmlAttributeNotBound]
        public SplitterPanesTagHelper Panes { get; set; }

        public string OnResize { get; set; }

        public string OnExpand { get; set; }

        public string OnCollapse { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // Builds a div tag from Id and Name with an empty attribute set. Only its attributes
            // are used; they are merged into the output below.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Splitter", Serialize());
        }

        /// <summary>
        /// Adds an entry only for the handlers that were given, and an empty dictionary means no
        /// events. For example, setting on-resize alone yields the single key resize.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnResize.HasValue())
            {
                events["resize"] = CreateHandler(OnResize);
            }

            if (OnExpand.HasValue())
            {
                events["expand"] = CreateHandler(OnExpand);
            }

            if (OnCollapse.HasValue())
            {
                events["collapse"] = CreateHandler(OnCollapse);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Serialize();
            }

            // An absent or empty panes tag leaves the panes key out rather than writing an empty
            // list.
            if (Panes != null && Panes.Any())
            {
                settings["panes"] = Panes.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
