/*
 * Configures a client Tooltip widget without rendering markup of its own. After the child tags
 * run, WriteHtml drops the tag, and the initialization script targets either the For value or the
 * helper's own selector. Settings are added only when set. The three content properties share one
 * "content" key, so the order of the checks decides which one wins. Show and hide handlers follow
 * the same only-when-set rule.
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
    /// The tag helper of the Tooltip: no element of its own, set up on the element it is for.
    /// </summary>
    [HtmlTargetElement("kendo-tooltip")]
    public class TooltipTagHelper : TagHelperBase
    {
        public string ContentHandler { get; set; }

        public string ContentUrl { get; set; }

        public int? Offset { get; set; }

        public TooltipTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string For { get; set; }

        public string Filter { get; set; }

        public string Content { get; set; }

        public string Position { get; set; }

        public string ShowOn { get; set; }

        public bool? AutoHide { get; set; }

        public bool? Callout { get; set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public int? ShowAfter { get; set; }

        public TooltipThemeColor? ThemeColor { get; set; }

        public string OnShow { get; set; }

        public string OnHide { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id is still generated so Selector can serve as the fallback target when For is
            // empty.
            GenerateId(output);
            // No element of its own: the widget is set up on an element already on the page.
            output.TagName = null;
            output.Content.Clear();
        }

        protected override string GetInitializationScript()
        {
            // For wins when it has a value; for example For="#help" makes the script initialize on
            // "#help", otherwise the helper's Selector is used.
            return Initializer.Initialize(For.HasValue() ? For : Selector, "Tooltip", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Only set handlers are written; with neither set, the dictionary is empty.
            if (OnShow.HasValue())
            {
                events["show"] = CreateHandler(OnShow);
            }

            if (OnHide.HasValue())
            {
                events["hide"] = CreateHandler(OnHide);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Base settings come first; keys below overwrite any base key of the same name.
            var settings = base.SerializeSettings();

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }

            if (Content.HasValue())
            {
                // Plain text content, replaced if ContentHandler or ContentUrl is also set below.
                settings["content"] = Content;
            }

            if (Position.HasValue())
            {
                settings["position"] = Position;
            }

            if (ShowOn.HasValue())
            {
                settings["showOn"] = ShowOn;
            }

            if (AutoHide.HasValue)
            {
                settings["autoHide"] = AutoHide;
            }

            if (Callout.HasValue)
            {
                settings["callout"] = Callout;
            }

            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            if (Height.HasValue)
            {
                settings["height"] = Height;
            }

            if (ShowAfter.HasValue)
            {
                settings["showAfter"] = ShowAfter;
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (ContentHandler.HasValue())
            {
                // Overwrites a plain Content value with a handler built from the function name.
                settings["content"] = CreateHandler(ContentHandler);
            }

            if (ContentUrl.HasValue())
            {
                // Checked last, so a URL beats both Content and ContentHandler; for example
                // Content="Hi" with ContentUrl="/tip" writes content as {"url": "/tip"}.
                settings["content"] = new Dictionary<string, object> { { "url", ContentUrl } };
            }

            if (Offset.HasValue)
            {
                // Offset is an int written as is; leaving it unset leaves the widget default.
                settings["offset"] = Offset;
            }

            return settings;
        }
    }
}
