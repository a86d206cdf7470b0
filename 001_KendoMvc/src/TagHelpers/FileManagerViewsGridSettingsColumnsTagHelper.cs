/*
 * Gathers the column tags nested in a file manager grid view into one collection and hands that
 * collection to the enclosing grid settings helper, which enumerates it when serializing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.UI.Fluent;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("filemanager-grid-columns", ParentTag = "grid")]
    [RestrictChildren("column")]
    [SuppressTagRendering]
    public class FileManagerViewsGridSettingsColumnsTagHelper : TagHelperCollectionBase<FileManagerViewsGridSettingsColumnTagHelper>
    {
        /// <summary>
        /// The base is given a new empty list, so each instance starts with no columns.
        /// </summary>
        public FileManagerViewsGridSettingsColumnsTagHelper() : base(new List<FileManagerViewsGridSettingsColumnTagHelper>())
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {           
            await base.ProcessAsync(context, output); 
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Links to the grid helper stored under its type key; without that entry the
            // collection stays unattached.
            var key = typeof(FileManagerViewsGridSettingsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as FileManagerViewsGridSettingsTagHelper).Columns = this;
            }
        }

        public IList<FileManagerViewsGridSettingsColumnTagHelper> Columns
        {
            get
            {
                return InternalRef;
            }
        }
    }
}
