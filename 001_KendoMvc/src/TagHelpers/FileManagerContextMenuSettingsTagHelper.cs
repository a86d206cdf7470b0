/*
 * Holds the context menu's items as a collection. Each item child adds itself through Add while
 * this tag is processed, and Serialize writes them, in the order they were added, as a list under
 * "items".
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The context menu of the file manager, one item child each.
    /// </summary>
    [HtmlTargetElement("context-menu", ParentTag = "kendo-filemanager")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class FileManagerContextMenuSettingsTagHelper : TagHelperCollectionBase<FileManagerContextMenuSettingsItemTagHelper>
    {
        public FileManagerContextMenuSettingsTagHelper()
            : base(new List<FileManagerContextMenuSettingsItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerTagHelper);

            // The menu reaches the file manager only if one is stored in context.Items under the
            // file manager's type.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerTagHelper).ContextMenu = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // With no items the result is empty, and the file manager then writes no "contextMenu"
            // key.
            if (this.Any())
            {
                settings["items"] = this.Select(i => i.Serialize()).ToList();
            }

            return settings;
        }
    }
}
