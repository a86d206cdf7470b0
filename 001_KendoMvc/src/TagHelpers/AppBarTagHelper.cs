/*
 * Renders the kendo-appbar tag as an empty div with a generated id and writes the script that
 * initializes the client AppBar widget on it. Nested appbar-item tags add their AppBarItem objects
 * to Items while the child content is rendered. SerializeSettings and SerializeEvents then turn
 * those items and the position, mode, color and resize options into the widget configuration.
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
    /// The tag helper of the AppBar.
    /// </summary>
    [HtmlTargetElement("kendo-appbar")]
    public class AppBarTagHelper : TagHelperBase
    {
        /// <summary>
        /// Filled by nested appbar-item tags. It is get-only, so children add to this one list
        /// instead of replacing it.
        /// </summary>
        [HtmlAttributeNotBound]
        public List<AppBarItem> Items { get; } = new List<AppBarItem>();

        public AppBarTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public AppBarPosition? Position { get; set; }

        public AppBarPositionMode? PositionMode { get; set; }

        public AppBarThemeColor? ThemeColor { get; set; }

        public string OnResize { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The generator builds a div carrying Id and Name, and its attributes are merged into
            // the output. The content is cleared, so nested markup such as item templates is not
            // rendered inside the div.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // Initializer builds the script for the element matched by Selector, passing the
            // widget name AppBar and the serialized options.
            return Initializer.Initialize(Selector, "AppBar", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnResize.HasValue())
            {
                // The resize event is written only when a handler name is given; otherwise the
                // events dictionary stays empty.
                events["resize"] = CreateHandler(OnResize);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings and adds only the options that were set.
            var settings = base.SerializeSettings();

            if (Position.HasValue)
            {
                settings["position"] = Position.Serialize();
            }

            if (PositionMode.HasValue)
            {
                settings["positionMode"] = PositionMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (Items.Any())
            {
                // ToJson converts each item, in the order the appbar-item tags added them. With no
                // items, the items key is left out.
                settings["items"] = Items.Select(item => item.ToJson()).ToList();
            }

            return settings;
        }
    }
}
