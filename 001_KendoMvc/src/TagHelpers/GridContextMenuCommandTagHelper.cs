using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// An item of a kendo-grid context menu: a built-in command by name or a custom one with its
    /// text, icon and client command. The header's menu takes it as item.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "head", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class GridContextMenuCommandTagHelper : TagHelperCollectionItemBase
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public string Command { get; set; }

        [HtmlAttributeNotBound]
        public GridContextMenuIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Joins the enclosing head or body.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(GridContextMenuBodyTagHelper), out var body))
            {
                (body as GridContextMenuBodyTagHelper).Add(this);
            }
            else if (context.Items.TryGetValue(typeof(GridContextMenuHeadTagHelper), out var head))
            {
                (head as GridContextMenuHeadTagHelper).Add(this);
            }
        }

        /// <summary>
        /// A plain icon wins over the icon tag.
        /// </summary>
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

            var iconSettings = IconSettings?.Serialize();
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (iconSettings != null && iconSettings.Any())
            {
                settings["icon"] = iconSettings;
            }

            if (Command.HasValue())
            {
                settings["command"] = Command;
            }

            return settings;
        }
    }
}
