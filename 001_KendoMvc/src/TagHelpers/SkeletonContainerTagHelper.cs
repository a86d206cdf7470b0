/*
 * Renders a SkeletonContainer as an empty div with an id and name, plus an initialization script.
 * Its grid child registers itself into Grid while the child content runs. Afterwards, the base
 * ProcessAsync calls WriteHtml and serializes the animation, size, template and grid settings,
 * each only when set. The widget defines no events.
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
    /// The tag helper of the SkeletonContainer: an element and its placeholder grid.
    /// </summary>
    [HtmlTargetElement("kendo-skeletoncontainer")]
    public class SkeletonContainerTagHelper : TagHelperBase
    {
        public SkeletonContainerTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public SkeletonContainerAnimation? Animation { get; set; }

        public string Height { get; set; }

        public string Width { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        [HtmlAttributeNotBound]
        public SkeletonContainerGridSettingsTagHelper Grid { get; set; }


        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // GenerateTag produces the div's id and name attributes; MergeAttributes copies them
            // onto the output.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The child tags only supply settings, so their rendered markup is dropped.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "SkeletonContainer", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();


            // Always empty, since this tag helper exposes no event attributes.
            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Animation.HasValue)
            {
                // The animation is converted by Serialize rather than written as the raw enum
                // value.
                settings["animation"] = Animation.Serialize();
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            // As the HTML helper: the template id wins over the inline template, which wins over the handler.
            if (TemplateId.HasValue())
            {
                // For example, TemplateId = "tpl" gives the handler text jQuery('#tpl').html(),
                // which reads the template from the element with that id on the page.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }
            else if (TemplateHandler.HasValue())
            {
                settings["template"] = CreateHandler(TemplateHandler);
            }

            // The grid is written only when the child exists and its serialization has at least
            // one entry.
            if (Grid != null)
            {
                var gridJson = Grid.Serialize();
                if (gridJson.Any())
                {
                    settings["grid"] = gridJson;
                }
            }

            return settings;
        }
    }
}
