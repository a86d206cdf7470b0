/*
 * Holds the toolbar texts written inside a PDF viewer's messages tag and turns them into a
 * settings dictionary. When the tag runs, AddSelfToParent attaches it to the enclosing
 * PDFViewerMessagesSettingsTagHelper, and a pager child can attach itself to Pager. Serialize then
 * emits only the texts that were set, plus the pager's texts when the pager produced any.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of the viewer's toolbar; the pager's texts come from a pager child.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("pager")]
    [SuppressTagRendering]
    public class PDFViewerMessagesToolbarSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Attaches this tag only if a PDFViewerMessagesSettingsTagHelper is registered in
        /// context.Items under its type; otherwise these texts go nowhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PDFViewerMessagesSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as PDFViewerMessagesSettingsTagHelper).Toolbar = this;
            }
        }

        public string ContextMenu { get; set; }

        public string Open { get; set; }

        public string ExportAs { get; set; }

        public string Download { get; set; }

        public string Print { get; set; }

        public string ToggleSelection { get; set; }

        public string TogglePan { get; set; }

        public string Search { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerMessagesToolbarPagerSettingsTagHelper Pager { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // Maps each client-side key to its property so that a single filter can handle all
            // eight texts.
            var texts = new Dictionary<string, string>
            {
                ["contextMenu"] = ContextMenu,
                ["open"] = Open,
                ["exportAs"] = ExportAs,
                ["download"] = Download,
                ["print"] = Print,
                ["toggleSelection"] = ToggleSelection,
                ["togglePan"] = TogglePan,
                ["search"] = Search
            };

            // Only texts for which HasValue() holds are copied. For example, Open="Open" with the
            // rest unset gives {"open": "Open"}.
            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            // The pager is nested only when it exists and returned at least one entry, so an empty
            // pager tag adds no "pager" key.
            var pager = Pager?.Serialize();
            if (pager != null && pager.Any())
            {
                settings["pager"] = pager;
            }

            return settings;
        }
    }
}
