/*
 * Collects the file manager's dialog options, of which only the upload dialog is modelled here.
 * The dialogs tag registers itself on the enclosing file manager and its upload child fills
 * Upload. Serialize writes that child's settings under "upload".
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The dialogs of the file manager, from its upload child.
    /// </summary>
    [HtmlTargetElement("dialogs", ParentTag = "kendo-filemanager", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("upload")]
    [SuppressTagRendering]
    public class FileManagerDialogsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerTagHelper);

            // When no file manager is stored under that key, the dialogs tag is dropped silently.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerTagHelper).Dialogs = this;
            }
        }

        [HtmlAttributeNotBound]
        public FileManagerDialogsUploadSettingsTagHelper Upload { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var upload = Upload?.Serialize();
            // A missing upload child, or one with no options set, adds nothing, leaving an empty
            // dictionary that the file manager omits.
            if (upload != null && upload.Any())
            {
                settings["upload"] = upload;
            }

            return settings;
        }
    }
}
