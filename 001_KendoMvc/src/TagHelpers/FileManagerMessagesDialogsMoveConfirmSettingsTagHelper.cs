/*
 * Holds the texts of the file manager's move confirmation dialog. The tag stores itself as
 * MoveConfirm on the enclosing messages dialogs helper. Serialize returns only the texts that were
 * set, keyed by their client option names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of a confirmation dialog of the file manager; only the texts that are set are written.
    /// </summary>
    [HtmlTargetElement("move-confirm", ParentTag = "dialogs", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerMessagesDialogsMoveConfirmSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerMessagesDialogsSettingsTagHelper);

            // If no dialogs messages helper is stored under that type, the tag is ignored and its
            // texts are never written.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerMessagesDialogsSettingsTagHelper).MoveConfirm = this;
            }
        }

        public string Title { get; set; }

        public string Content { get; set; }

        public string OkText { get; set; }

        public string Cancel { get; set; }

        public string Close { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var texts = new Dictionary<string, string>
            {
                ["title"] = Title,
                ["content"] = Content,
                ["okText"] = OkText,
                ["cancel"] = Cancel,
                ["close"] = Close
            };

            // Unset texts are filtered out, so okText="Move" and cancel="Stop" alone give a
            // dictionary holding just okText and cancel. The cast to object lets the string pairs
            // fill a dictionary of the declared return type.
            return texts.Where(t => t.Value.HasValue()).ToDictionary(t => t.Key, t => (object)t.Value);
        }
    }
}
