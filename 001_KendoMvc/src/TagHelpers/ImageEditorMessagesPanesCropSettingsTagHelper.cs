/*
 * Collects the crop pane's message texts from attributes and hands itself to the enclosing panes
 * messages tag as Crop. Serialize maps each property to its client key and keeps only the texts
 * that were set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts set on the crop tag; only the texts that are set are written.
    /// </summary>
    [HtmlTargetElement("crop", ParentTag = "panes", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ImageEditorMessagesPanesCropSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// As a tag without an end tag it has no children, so processing only defers to the base.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ImageEditorMessagesPanesSettingsTagHelper);

            // With no panes messages tag in the context, the crop texts are dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ImageEditorMessagesPanesSettingsTagHelper).Crop = this;
            }
        }

        public string Title { get; set; }

        public string AspectRatio { get; set; }

        public string Orientation { get; set; }

        public string Portrait { get; set; }

        public string Landscape { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var texts = new Dictionary<string, string>
            {
                ["title"] = Title,
                ["aspectRatio"] = AspectRatio,
                ["orientation"] = Orientation,
                ["portrait"] = Portrait,
                ["landscape"] = Landscape
            };

            // Null texts fail HasValue and are left out. For example, only Title and Portrait set
            // yields { title, portrait }, and nothing set yields an empty dictionary.
            return texts.Where(t => t.Value.HasValue()).ToDictionary(t => t.Key, t => (object)t.Value);
        }
    }
}
