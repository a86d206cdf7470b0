/*
 * Renders a kendo-loader tag as an empty div and builds the string that initializes a client
 * Loader widget. ProcessAsync awaits the child content before the base processing.
 * GetInitializationScript passes the selector, the widget name and the serialized settings to
 * Initializer.Initialize. SerializeSettings adds size and visible to the base settings, and
 * SerializeEvents contributes no events.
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
    /// The tag helper of the Loader.
    /// </summary>
    [HtmlTargetElement("kendo-loader")]
    public class LoaderTagHelper : TagHelperBase
    {
        public LoaderTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public LoaderSize? Size { get; set; }

        public bool? Visible { get; set; }


        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId is called before Id is read by GenerateTag on the next line.
            GenerateId(output);
            // The empty dictionary adds no HTML attributes beyond those GenerateTag builds from
            // the id and name.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing the content keeps any markup from the child tags out of the div.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Loader", Serialize());
        }

        /// <summary>
        /// The Loader has no client events, so this dictionary is always returned empty.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();


            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // Each option is written only when set, so with neither attribute the result is just
            // the base settings.
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            return settings;
        }
    }
}
