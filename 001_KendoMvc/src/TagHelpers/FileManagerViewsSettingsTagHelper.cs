/*
 * Collects the grid, tree and list view settings of a file manager and merges them into one
 * dictionary. Each view child tag assigns itself to the matching property while it is processed,
 * and this tag attaches itself to the enclosing file manager helper, which can then call
 * Serialize. A view is written only when its tag exists and produces at least one setting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("views", ParentTag = "kendo-filemanager", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren(
        "grid",
        "tree",
        "list"
    )]
    [SuppressTagRendering]
    public class FileManagerViewsSettingsTagHelper : TagHelperChildBase
    {
        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(FileManagerTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as FileManagerTagHelper).Views = this;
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
        /// Grid, Tree and List are set by the child tags, not by attributes; a missing child leaves
        /// its property null.
        /// </summary>
        [HtmlAttributeNotBound]
        public FileManagerViewsGridSettingsTagHelper Grid { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerViewsTreeSettingsTagHelper Tree { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerViewsListSettingsTagHelper List { get; set; }

        /// <inheritdoc />
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Grid is not null)
            {
                var grid = Grid.Serialize();
                // For example, a grid tag with no columns serializes to an empty dictionary, so no
                // grid key is added.
                if (grid.Any())
                {
                    settings["grid"] = grid;
                }
            }

            if (Tree is not null)
            {
                var tree = Tree.Serialize();
                if (tree.Any())
                {
                    settings["tree"] = tree;
                }
            }

            if (List is not null)
            {
                var list = List.Serialize();
                if (list.Any())
                {
                    settings["list"] = list;
                }
            }

            return settings;
        }
    }
}
