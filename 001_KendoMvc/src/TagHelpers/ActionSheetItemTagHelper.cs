/*
 * Models one item tag inside an ActionSheet's items. Razor binds the text, icon, grouping, state
 * and click attributes, and the item adds itself to the enclosing ActionSheetItemsTagHelper found
 * in context.Items. Serialize produces that item's dictionary, containing only the options that
 * were set.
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
    /// One item of an ActionSheet tag.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ActionSheetItemTagHelper : TagHelperCollectionItemBase
    {
        public string Text { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Bound from the icon attribute. In the output it is replaced by IconSettings when that
        /// serializes to something non-empty.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute; stays null unless assigned elsewhere.
        /// </summary>
        [HtmlAttributeNotBound]
        public ActionSheetItemIconSettingsTagHelper IconSettings { get; set; }

        public string IconClass { get; set; }

        public string IconColor { get; set; }

        /// <summary>
        /// Nullable so that an unset size is left out; a set value, including 0, is written as is.
        /// </summary>
        public double? IconSize { get; set; }

        public bool? Disabled { get; set; }

        public string Group { get; set; }

        public string Click { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Outside an items tag nothing happens, and the item belongs to no action sheet.
            if (context.Items.ContainsKey(typeof(ActionSheetItemsTagHelper)))
            {
                (context.Items[typeof(ActionSheetItemsTagHelper)] as ActionSheetItemsTagHelper).Add(this);
                return;
            }
        }

        /// <summary>
        /// Strings are written when set, and nullable values when they have a value. So
        /// Disabled=false is still written, while an unset Disabled is omitted.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Description.HasValue())
            {
                settings["description"] = Description;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    // Overrides the string icon written just above; empty settings keep the
                    // string.
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (IconColor.HasValue())
            {
                settings["iconColor"] = IconColor;
            }

            if (IconSize.HasValue)
            {
                settings["iconSize"] = IconSize;
            }

            if (Disabled.HasValue)
            {
                settings["disabled"] = Disabled;
            }

            if (Group.HasValue())
            {
                settings["group"] = Group;
            }

            if (Click.HasValue())
            {
                // The click handler name goes through CreateHandler rather than being stored as a
                // plain string.
                settings["click"] = CreateHandler(Click);
            }

            return settings;
        }
    }
}
