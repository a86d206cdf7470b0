/*
 * Describes one container of a TileLayout: its body template, spans and header. The tag adds
 * itself to the enclosing containers tag, and Serialize later turns its attributes into a
 * dictionary, leaving out anything unset.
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
    /// One container of a TileLayout tag.
    /// </summary>
    [HtmlTargetElement("container", ParentTag = "containers", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class TileLayoutContainerTagHelper : TagHelperCollectionItemBase
    {
        public string BodyTemplate { get; set; }

        public string BodyTemplateId { get; set; }

        /// <summary>
        /// Spans are written as given; no range is checked here.
        /// </summary>
        public int? ColSpan { get; set; }

        public int? RowSpan { get; set; }

        /// <summary>
        /// Filled by the header child tag; written only if its dictionary has at least one key.
        /// </summary>
        [HtmlAttributeNotBound]
        public TileLayoutContainerHeaderSettingsTagHelper Header { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Without an enclosing containers tag in the context items, the container is not added
        /// anywhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(TileLayoutContainersTagHelper)))
            {
                (context.Items[typeof(TileLayoutContainersTagHelper)] as TileLayoutContainersTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (BodyTemplate.HasValue())
            {
                settings["bodyTemplate"] = BodyTemplate;
            }

            // As the HTML helper does: the client reads the template from a script element by its id.
            if (BodyTemplateId.HasValue())
            {
                // This is written after the inline template, so when both attributes are set the
                // id-based reference replaces BodyTemplate. For example, body-template-id="tpl"
                // yields the handler text jQuery('#tpl').html().
                settings["bodyTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", BodyTemplateId) };
            }

            if (ColSpan.HasValue)
            {
                settings["colSpan"] = ColSpan;
            }

            if (RowSpan.HasValue)
            {
                settings["rowSpan"] = RowSpan;
            }

            if (Header != null)
            {
                var headerJson = Header.Serialize();
                // A header that sets nothing yields an empty dictionary and is left out.
                if (headerJson.Any())
                {
                    settings["header"] = headerJson;
                }
            }

            return settings;
        }
    }
}
