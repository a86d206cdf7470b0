/*
 * Describes the grid view of a file manager and serializes its column list. The nested columns tag
 * sets Columns while it is processed, and the views settings helper above calls Serialize to nest
 * the result under its grid key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.UI.Fluent;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("grid", ParentTag = "views", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren(
        "filemanager-grid-columns"
    )]
    [SuppressTagRendering]
    public class FileManagerViewsGridSettingsTagHelper : TagHelperChildBase
    {
        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(FileManagerViewsSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as FileManagerViewsSettingsTagHelper).Grid = this;
            }
        }

        /// <summary>
        /// Serialize the object.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Filled by the child columns tag rather than by a markup attribute; stays null when no
        /// columns tag is present.
        /// </summary>
        [HtmlAttributeNotBound]
        public FileManagerViewsGridSettingsColumnsTagHelper Columns { get; set; }

        /// <inheritdoc />
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Columns is not null)
            {
                // Select is deferred, so the stored value is a query that calls each column's
                // Serialize again whenever it is enumerated; the Any check below already runs it
                // for the first column.
                var columns = Columns.Select(i => i.Serialize());

                // A columns tag with no column children leaves out the key, and the result is an
                // empty dictionary.
                if (columns.Any())
                {
                    settings["columns"] = columns;
                }
            }

            return settings;
        }
    }
}
