/*
 * Holds the texts of the file manager's toolbar: button labels, sort options, view switches,
 * search, details toggle, delete and rename. When processed, the tag sets itself as Toolbar on the
 * enclosing messages helper. Serialize builds a table from client option names to the nineteen
 * text properties and keeps only the entries that were set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of the file manager toolbar; only the texts that are set are written.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "messages", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FileManagerMessagesToolbarSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerMessagesSettingsTagHelper);

            // The parent is looked up by its exact type key; when no messages helper is stored
            // there, the toolbar texts are discarded without an error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerMessagesSettingsTagHelper).Toolbar = this;
            }
        }

        public string CreateFolder { get; set; }

        public string Upload { get; set; }

        public string SortDirection { get; set; }

        public string SortDirectionAsc { get; set; }

        public string SortDirectionDesc { get; set; }

        public string SortField { get; set; }

        public string NameField { get; set; }

        public string SizeField { get; set; }

        public string TypeField { get; set; }

        public string DateModifiedField { get; set; }

        public string DateCreatedField { get; set; }

        public string ListView { get; set; }

        public string GridView { get; set; }

        public string Search { get; set; }

        public string Details { get; set; }

        public string DetailsChecked { get; set; }

        public string DetailsUnchecked { get; set; }

        public string Delete { get; set; }

        public string Rename { get; set; }

        /// <summary>
        /// Each text property must also appear in the table below under its option name, or it is
        /// never written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // Keys are written exactly as listed, so changing a key changes the option name the
            // client receives.
            var texts = new Dictionary<string, string>
            {
                ["createFolder"] = CreateFolder,
                ["upload"] = Upload,
                ["sortDirection"] = SortDirection,
                ["sortDirectionAsc"] = SortDirectionAsc,
                ["sortDirectionDesc"] = SortDirectionDesc,
                ["sortField"] = SortField,
                ["nameField"] = NameField,
                ["sizeField"] = SizeField,
                ["typeField"] = TypeField,
                ["dateModifiedField"] = DateModifiedField,
                ["dateCreatedField"] = DateCreatedField,
                ["listView"] = ListView,
                ["gridView"] = GridView,
                ["search"] = Search,
                ["details"] = Details,
                ["detailsChecked"] = DetailsChecked,
                ["detailsUnchecked"] = DetailsUnchecked,
                ["delete"] = Delete,
                ["rename"] = Rename
            };

            // For example, delete="Remove" and rename="Rename item" alone give a two-entry
            // dictionary. Every text that fails HasValue is dropped.
            return texts.Where(t => t.Value.HasValue()).ToDictionary(t => t.Key, t => (object)t.Value);
        }
    }
}
