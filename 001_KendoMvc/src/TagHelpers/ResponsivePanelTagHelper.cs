/*
 * Renders a responsive panel as a div that keeps the tag's rendered child content and adds a
 * ResponsivePanel initialization script. ProcessAsync captures the child content into a field
 * before the base processing, and WriteHtml puts that content inside the div. The Serialize
 * overrides supply the options and the open and close events that were set.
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
    /// The tag helper of the ResponsivePanel: an element holding the tag's content.
    /// </summary>
    [HtmlTargetElement("kendo-responsivepanel")]
    public class ResponsivePanelTagHelper : TagHelperBase
    {
        /// <summary>
        /// Holds the child content captured in ProcessAsync; WriteHtml relies on it having been set
        /// first.
        /// </summary>
        private IHtmlContent content;

        public ResponsivePanelTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? AutoClose { get; set; }

        public double? Breakpoint { get; set; }

        public string ToggleButton { get; set; }

        public ResponsivePanelOrientation? Orientation { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Unlike tags that clear their content, this one makes the children's rendered output
            // the panel's body.
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ResponsivePanel", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Each event is added only when its handler is given; with neither handler, the events
            // dictionary stays empty.
            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // AutoClose false is still written, since only unset values are skipped.
            if (AutoClose.HasValue)
            {
                settings["autoClose"] = AutoClose;
            }

            if (Breakpoint.HasValue)
            {
                settings["breakpoint"] = Breakpoint;
            }

            // ToggleButton is written as the string given, and only when it passes HasValue.
            if (ToggleButton.HasValue())
            {
                settings["toggleButton"] = ToggleButton;
            }

            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Serialize();
            }

            return settings;
        }
    }
}
