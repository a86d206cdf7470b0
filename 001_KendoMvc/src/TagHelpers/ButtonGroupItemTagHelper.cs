/*
 * Describes one ButtonGroup item as client options. The item adds itself to the enclosing
 * buttongroup-items collection, and its badge comes from a nested badge tag that sets Badge. The
 * ButtonGroup tag later calls Serialize on each collected item to build its items list.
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
    /// One item of a ButtonGroup tag.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "buttongroup-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ButtonGroupItemTagHelper : TagHelperCollectionItemBase
    {
        public string EndIcon { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Plain icon name. A non-empty IconSettings result overwrites it under the same key, which
        /// is the opposite precedence of the Button tag.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public ButtonGroupItemIconSettingsTagHelper IconSettings { get; set; }

        public string IconClass { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        public bool? Encoded { get; set; }

        [HtmlAttributeNotBound]
        public ButtonGroupItemBadgeSettingsTagHelper Badge { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Without an enclosing items collection in the context, the item is not recorded anywhere
        /// and never reaches the group's options.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ButtonGroupItemsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ButtonGroupItemsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// Only set values become keys. Example: Text="Bold", Selected=true and a badge with text
        /// "2" give { text: "Bold", selected: true, badge: { text: "2" } }.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Checked after Icon so that the settings win: with Icon="bold" and settings that
            // yield a dictionary, the dictionary is stored.
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            // A badge that serializes to nothing is dropped rather than sent as an empty object.
            if (Badge != null)
            {
                var badgeJson = Badge.Serialize();
                if (badgeJson.Any())
                {
                    settings["badge"] = badgeJson;
                }
            }

            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }

            return settings;
        }
    }
}
