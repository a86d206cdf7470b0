/*
 * Describes one item of the file manager's context menu. When processed, the item adds itself to
 * the enclosing context-menu collection in document order. Serialize writes its name, text and
 * command, plus an icon that is either a plain name from the Icon attribute or the dictionary of
 * an icon child.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One entry of the file manager context menu; its icon may come from an icon child.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "context-menu", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class FileManagerContextMenuSettingsItemTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerContextMenuSettingsTagHelper);

            // If no context-menu helper is registered under its type, the item is not added
            // anywhere and never reaches the output.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerContextMenuSettingsTagHelper).Add(this);
            }
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public string Command { get; set; }

        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerContextMenuItemIconSettingsTagHelper IconSettings { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            var texts = new Dictionary<string, string>
            {
                ["name"] = Name,
                ["text"] = Text,
                ["command"] = Command
            };

            // Only texts that pass HasValue are copied, so an item with just name="rename"
            // serializes to a dictionary holding the single entry name: "rename".
            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            // An icon name given on the tag wins over an icon child.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var icon = IconSettings.Serialize();

                // An icon child with no options set adds no icon key at all, rather than an empty
                // object.
                if (icon.Any())
                {
                    settings["icon"] = icon;
                }
            }

            return settings;
        }
    }
}
