/*
 * Describes one row command of a tree list column and turns it into the dictionary the column
 * writes into its "command" array. The command adds itself to the enclosing commands helper found
 * in the context items. Without one, it is not recorded anywhere.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A row command of a treelist-column ("edit", "destroy", "createChild" or a custom name).
    /// </summary>
    [HtmlTargetElement("treelist-column-command", ParentTag = "commands", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class TreeListColumnCommandTagHelper : TagHelperCollectionItemBase
    {
        public string Name { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// The name of the client function run on click.
        /// </summary>
        public string Click { get; set; }

        [HtmlAttributeNotBound]
        public TreeListColumnCommandIconSettingsTagHelper IconSettings { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by type in context.Items; if no commands helper stored
            // itself there, the lookup fails and the command is skipped.
            if (context.Items.TryGetValue(typeof(TreeListColumnCommandsTagHelper), out var commands))
            {
                (commands as TreeListColumnCommandsTagHelper).Add(this);
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Click.HasValue())
            {
                // The function name is turned into a handler value instead of being written as a
                // plain string.
                settings["click"] = CreateHandler(Click);
            }

            // The icon is written only when an icon tag exists and serializes to at least one
            // entry.
            var icon = IconSettings?.Serialize();
            if (icon != null && icon.Any())
            {
                settings["icon"] = icon;
            }

            return settings;
        }
    }
}
