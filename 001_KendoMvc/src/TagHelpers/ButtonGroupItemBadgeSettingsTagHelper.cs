/*
 * Holds the badge options of one ButtonGroup item. Inside an item tag it attaches itself to that
 * item's Badge property. The item then serializes it into its own options under "badge", but only
 * when the result is non-empty. The tag renders nothing.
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
    /// The badge of a ButtonGroup item tag.
    /// </summary>
    [HtmlTargetElement("badge", ParentTag = "item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ButtonGroupItemBadgeSettingsTagHelper : TagHelperChildBase
    {
        public string Text { get; set; }

        public double? Max { get; set; }

        public BadgeAlign? Align { get; set; }

        public BadgePosition? Position { get; set; }

        public BadgeColor? ThemeColor { get; set; }

        public BadgeFill? Fill { get; set; }

        public BadgeSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// Not bound from an attribute and null unless assigned. When assigned, its non-empty
        /// serialization becomes the badge's icon.
        /// </summary>
        [HtmlAttributeNotBound]
        public ButtonGroupItemBadgeIconSettingsTagHelper IconSettings { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Replaces rather than adds, so a second badge tag in the same item overrides the first.
        /// Outside an item tag nothing happens.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ButtonGroupItemTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ButtonGroupItemTagHelper).Badge = this;
            }
        }

        /// <summary>
        /// Builds the badge dictionary from set values only, and enum-valued options are converted
        /// through their Serialize extension. Example: Text="3" and Visible=true give { text: "3",
        /// visible: true }. A badge with no attributes gives an empty dictionary, which the item
        /// then drops.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Align.HasValue)
            {
                settings["align"] = Align.Serialize();
            }

            if (Position.HasValue)
            {
                settings["position"] = Position.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (Fill.HasValue)
            {
                settings["fill"] = Fill.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            // An icon settings object that serializes to nothing adds no key.
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            return settings;
        }
    }
}
