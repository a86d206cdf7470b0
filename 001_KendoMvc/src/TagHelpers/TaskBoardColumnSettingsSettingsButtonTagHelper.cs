/*
 * Holds one header button of the task board's columns and serializes it for the buttons list of
 * the column settings. Init adds the tag to the enclosing buttons collection in markup order. The
 * tag renders nothing itself, and Serialize keeps only the values that are set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One header button of the task board columns; its icon may come from an icon child.
    /// </summary>
    [HtmlTargetElement("button", ParentTag = "buttons", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class TaskBoardColumnSettingsSettingsButtonTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Called from Init; without a buttons collection in the context the button is added
        /// nowhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(TaskBoardColumnSettingsSettingsButtonsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as TaskBoardColumnSettingsSettingsButtonsTagHelper).Add(this);
            }
        }

        public string Name { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute; consulted only when Icon has no value.
        /// </summary>
        [HtmlAttributeNotBound]
        public TaskBoardColumnSettingsButtonIconSettingsTagHelper IconSettings { get; set; }

        public string SpriteCssClass { get; set; }

        public string Command { get; set; }

        public string Options { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            var texts = new Dictionary<string, string>
            {
                ["name"] = Name,
                ["text"] = Text,
                ["spriteCssClass"] = SpriteCssClass,
                ["command"] = Command,
                ["options"] = Options
            };

            // Null values are left out, so a button with only Text "Close" and Command "close"
            // gives just the text and command keys.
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
                // An icon entry is written only when the icon settings produce at least one key;
                // otherwise the button has no icon key.
                var icon = IconSettings.Serialize();

                if (icon.Any())
                {
                    settings["icon"] = icon;
                }
            }

            return settings;
        }
    }
}
