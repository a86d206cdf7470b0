/*
 * Collects the image editor's common message texts from attributes and hands itself to the
 * enclosing messages tag as Common. That tag calls Serialize, which maps each property to its
 * client key and keeps only the texts that were set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts set on the common tag; only the texts that are set are written.
    /// </summary>
    [HtmlTargetElement("common", ParentTag = "imageeditor-messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ImageEditorMessagesCommonSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The tag has no end tag, so there is no child content to await; processing only defers to
        /// the base.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ImageEditorMessagesSettingsTagHelper);

            // With no messages tag in the context, the texts are dropped without error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ImageEditorMessagesSettingsTagHelper).Common = this;
            }
        }

        public string Width { get; set; }

        public string Height { get; set; }

        public string Cancel { get; set; }

        public string Confirm { get; set; }

        public string LockAspectRatio { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var texts = new Dictionary<string, string>
            {
                ["width"] = Width,
                ["height"] = Height,
                ["cancel"] = Cancel,
                ["confirm"] = Confirm,
                ["lockAspectRatio"] = LockAspectRatio
            };

            // Null texts fail HasValue and are left out. For example, only Cancel and Confirm set
            // yields { cancel, confirm }, and nothing set yields an empty dictionary.
            return texts.Where(t => t.Value.HasValue()).ToDictionary(t => t.Key, t => (object)t.Value);
        }
    }
}
