/*
 * Holds the labels of the file manager's preview pane. The tag sets itself as PreviewPane on the
 * enclosing messages helper. Serialize maps each of its eight text properties to its client option
 * name and keeps only those that were given.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of the file manager preview pane; only the texts that are set are written.
    /// </summary>
    [HtmlTargetElement("preview-pane", ParentTag = "messages", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerMessagesPreviewPaneSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerMessagesSettingsTagHelper);

            // Only a messages helper registered in context.Items under its type receives the pane;
            // otherwise the labels are lost without an error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerMessagesSettingsTagHelper).PreviewPane = this;
            }
        }

        public string NoFileSelected { get; set; }

        public string Extension { get; set; }

        public string Size { get; set; }

        public string Created { get; set; }

        public string CreatedUtc { get; set; }

        public string Modified { get; set; }

        public string ModifiedUtc { get; set; }

        public string Items { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var texts = new Dictionary<string, string>
            {
                ["noFileSelected"] = NoFileSelected,
                ["extension"] = Extension,
                ["size"] = Size,
                ["created"] = Created,
                ["createdUtc"] = CreatedUtc,
                ["modified"] = Modified,
                ["modifiedUtc"] = ModifiedUtc,
                ["items"] = Items
            };

            // Keys keep their camel-case option names, such as "createdUtc". With only size="Size"
            // set the result holds that single entry, and with none set it is empty.
            return texts.Where(t => t.Value.HasValue()).ToDictionary(t => t.Key, t => (object)t.Value);
        }
    }
}
