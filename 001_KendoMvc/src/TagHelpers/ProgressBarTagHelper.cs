/*
 * Renders a progress bar as a div and emits the script that creates the client ProgressBar. After
 * the child pass, WriteHtml generates the id and merges in the attributes of a div that the
 * generator builds from Id and Name. SerializeEvents and SerializeSettings write only the handlers
 * and options that were given. Orientation is converted through its Serialize extension.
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
    /// The tag helper of the ProgressBar.
    /// </summary>
    [HtmlTargetElement("kendo-progressbar")]
    public class ProgressBarTagHelper : TagHelperBase
    {
        public ProgressBarTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public double? Value { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public ProgressBarOrientation? Orientation { get; set; }

        public bool? Reverse { get; set; }

        public bool? ShowStatus { get; set; }

        public bool? Enable { get; set; }

        public int? ChunkCount { get; set; }

        public string OnChange { get; set; }

        public string OnComplete { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The generator builds a div carrying the id and name. Only its attributes are used;
            // they are merged into the output below.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clears content, so the tag's body does not appear inside the widget div.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // The widget name "ProgressBar" picks the client widget that receives the serialized
            // options.
            return Initializer.Initialize(Selector, "ProgressBar", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Change and complete handlers are written only when their attributes name a function.
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnComplete.HasValue())
            {
                events["complete"] = CreateHandler(OnComplete);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Value.HasValue)
            {
                // Value, Min and Max are written exactly as given; this method does no range check
                // between them.
                settings["value"] = Value;
            }

            if (Min.HasValue)
            {
                settings["min"] = Min;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Orientation.HasValue)
            {
                // The enum goes through the Serialize extension rather than being stored as the
                // enum value itself.
                settings["orientation"] = Orientation.Serialize();
            }

            if (Reverse.HasValue)
            {
                settings["reverse"] = Reverse;
            }

            if (ShowStatus.HasValue)
            {
                settings["showStatus"] = ShowStatus;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (ChunkCount.HasValue)
            {
                // ChunkCount, like the other nullable options, appears only when the attribute is
                // set.
                settings["chunkCount"] = ChunkCount;
            }

            return settings;
        }
    }
}
