/*
 * Collects the image editor toolbar's message texts from attributes and hands itself to the
 * enclosing messages tag as Toolbar. Serialize maps each of the eleven properties to its client
 * key and keeps only the texts that were set, so the client keeps its own text for the rest.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts set on the toolbar tag; only the texts that are set are written.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "imageeditor-messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ImageEditorMessagesToolbarSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The tag has no end tag and so no children; processing only defers to the base.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ImageEditorMessagesSettingsTagHelper);

            // With no messages tag in the context, the toolbar texts are dropped. This tag sets
            // Toolbar on the messages tag, not on the editor.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ImageEditorMessagesSettingsTagHelper).Toolbar = this;
            }
        }

        public string Open { get; set; }

        public string Save { get; set; }

        public string Undo { get; set; }

        public string Redo { get; set; }

        public string Crop { get; set; }

        public string Resize { get; set; }

        public string ZoomIn { get; set; }

        public string ZoomOut { get; set; }

        public string ZoomDropdown { get; set; }

        public string ZoomActualSize { get; set; }

        public string ZoomFitToScreen { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var texts = new Dictionary<string, string>
            {
                ["open"] = Open,
                ["save"] = Save,
                ["undo"] = Undo,
                ["redo"] = Redo,
                ["crop"] = Crop,
                ["resize"] = Resize,
                ["zoomIn"] = ZoomIn,
                ["zoomOut"] = ZoomOut,
                ["zoomDropdown"] = ZoomDropdown,
                ["zoomActualSize"] = ZoomActualSize,
                ["zoomFitToScreen"] = ZoomFitToScreen
            };

            // Null texts fail HasValue and are left out. For example, only Undo and Redo set
            // yields { undo, redo }, and nothing set yields an empty dictionary.
            return texts.Where(t => t.Value.HasValue()).ToDictionary(t => t.Key, t => (object)t.Value);
        }
    }
}
