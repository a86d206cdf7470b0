/*
 * Renders a kendo-circularprogressbar as an empty div and builds the script that creates the
 * CircularProgressBar widget on it. Child content is awaited and then cleared, so nothing placed
 * inside the tag appears in the div. Each option is written only when it has a value. Value,
 * opacity and the flags are passed through as given, and the theme color goes through its
 * Serialize extension.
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
    /// The tag helper of the CircularProgressBar.
    /// </summary>
    [HtmlTargetElement("kendo-circularprogressbar")]
    public class CircularProgressBarTagHelper : TagHelperBase
    {
        public bool? Pointer { get; set; }

        public CircularProgressBarTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public double? Value { get; set; }

        public bool? Indeterminate { get; set; }

        public bool? Transitions { get; set; }

        public double? Opacity { get; set; }

        public ThemeColor? ThemeColor { get; set; }


        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must be set before GenerateTag uses it for the div.
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "CircularProgressBar", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // No client events are bound from this tag, so this dictionary is always empty.
            var events = new Dictionary<string, object>();


            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Checked with HasValue, so value="0" is still written as 0; only an absent attribute
            // is skipped. The number is passed as given, with no range check here.
            if (Value.HasValue)
            {
                settings["value"] = Value;
            }

            if (Indeterminate.HasValue)
            {
                settings["indeterminate"] = Indeterminate;
            }

            if (Transitions.HasValue)
            {
                settings["transitions"] = Transitions;
            }

            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            // A plain flag, so pointer="false" is written as false rather than dropped.
            if (Pointer.HasValue)
            {
                settings["pointer"] = Pointer;
            }

            return settings;
        }
    }
}
