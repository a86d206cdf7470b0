/*
 * Collects the options of one item chip inside chiplist-items and turns them into a dictionary for
 * the parent ChipList's "items" setting. AddSelfToParent finds the ChipListItemsTagHelper stored
 * in the context items under its type key and appends this chip to it. The ChipList later calls
 * Serialize on each collected chip, in the order they were added. Only options that have a value
 * are written, so the widget's defaults cover the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One chip of a ChipList tag.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "chiplist-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChipListItemTagHelper : TagHelperCollectionItemBase
    {
        public string IconClass { get; set; }

        public string AvatarClass { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// Bound to the "icon" attribute. A nested icon settings object, when it serializes to
        /// anything, replaces this string under the same key.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public ChipListItemIconSettingsTagHelper IconSettings { get; set; }

        public bool? Selected { get; set; }

        public bool? Removable { get; set; }

        public bool? Enabled { get; set; }

        public ChipThemeColor? ThemeColor { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // With no items tag in the context, the chip is not added anywhere and so never
            // reaches the ChipList.
            if (context.Items.ContainsKey(typeof(ChipListItemsTagHelper)))
            {
                (context.Items[typeof(ChipListItemsTagHelper)] as ChipListItemsTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Label.HasValue())
            {
                settings["label"] = Label;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Written after the plain Icon, so it wins. With icon="x" and settings that yield one
            // entry, "icon" ends up as that settings dictionary. Settings that yield nothing leave
            // "x" in place.
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Removable.HasValue)
            {
                settings["removable"] = Removable;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (AvatarClass.HasValue())
            {
                settings["avatarClass"] = AvatarClass;
            }

            return settings;
        }
    }
}
