/*
 * Collects the file manager's upload options. The upload tag stores itself as Upload on the
 * enclosing file manager and its validation child fills Validation. Serialize writes the multiple
 * flag and the validation settings, each only when present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The upload of the file manager: whether several files may be chosen, and the validation
    /// child.
    /// </summary>
    [HtmlTargetElement("upload", ParentTag = "kendo-filemanager", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("validation")]
    [SuppressTagRendering]
    public class FileManagerUploadSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerTagHelper);

            // With no file manager registered under its type, the upload options are silently
            // dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerTagHelper).Upload = this;
            }
        }

        public bool? Multiple { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerUploadValidationSettingsTagHelper Validation { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // A nullable flag lets multiple="false" be written, while an omitted attribute writes
            // nothing.
            if (Multiple.HasValue)
            {
                settings["multiple"] = Multiple;
            }

            var validation = Validation?.Serialize();
            // A validation child with nothing set adds no key, so a bare upload tag serializes to
            // an empty dictionary.
            if (validation != null && validation.Any())
            {
                settings["validation"] = validation;
            }

            return settings;
        }
    }
}
