/*
 * Holds the upload validation options of a file manager and turns them into a dictionary that
 * contains only the options that were given. When processed, the tag links itself to the enclosing
 * upload settings helper found in the context items, and that helper can later call Serialize to
 * read the options.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.UI.Fluent;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("validation", ParentTag = "upload", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerUploadValidationSettingsTagHelper : TagHelperChildBase
    {
        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up with its type as the key; if no such entry exists, this tag
            // is not attached to anything.
            var key = typeof(FileManagerUploadSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as FileManagerUploadSettingsTagHelper).Validation = this;
            }
        }

        /// <summary>
        /// Serialize the object.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string[] AllowedExtensions { get; set; }

        public double? MaxFileSize { get; set; }

        public double? MinFileSize { get; set; }

        /// <inheritdoc />
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // An empty array is skipped just like null, so allowedExtensions appears only when it
            // has at least one entry.
            if (AllowedExtensions?.Any() == true)
            {
                settings["allowedExtensions"] = AllowedExtensions;
            }

            // Only null is skipped here, so a size of 0 is still written.
            if (MaxFileSize != null)
            {
                settings["maxFileSize"] = MaxFileSize;
            }

            if (MinFileSize != null)
            {
                settings["minFileSize"] = MinFileSize;
            }

            return settings;
        }
    }
}
