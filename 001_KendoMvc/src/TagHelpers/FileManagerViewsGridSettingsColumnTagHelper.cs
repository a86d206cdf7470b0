/*
 * Describes one column of the file manager's grid view. When processed, the column tag adds itself
 * to the enclosing columns collection in document order. Serialize writes its field, title and
 * template texts plus its width, sortable and encoded values, each only when set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One column of the file manager grid view; only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("column", ParentTag = "filemanager-grid-columns", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FileManagerViewsGridSettingsColumnTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerViewsGridSettingsColumnsTagHelper);

            // If no columns collection is stored under its type, the column is not added anywhere.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerViewsGridSettingsColumnsTagHelper).Add(this);
            }
        }

        public string Field { get; set; }

        public string Title { get; set; }

        public string Template { get; set; }

        public double? Width { get; set; }

        public bool? Sortable { get; set; }

        public bool? Encoded { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            var texts = new Dictionary<string, string>
            {
                ["field"] = Field,
                ["title"] = Title,
                ["template"] = Template
            };

            // Texts failing HasValue are skipped, so field="name" with width="200" gives just the
            // field entry "name" and the width entry 200.
            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            // Width, Sortable and Encoded are nullable so that zero or false can still be written,
            // while an absent attribute writes no key.
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }

            if (Sortable.HasValue)
            {
                settings["sortable"] = Sortable;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            return settings;
        }
    }
}
