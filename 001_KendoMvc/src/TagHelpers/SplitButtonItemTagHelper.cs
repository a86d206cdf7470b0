/*
 * A single item of a split button. It adds itself to the SplitButtonItemsTagHelper found in
 * context.Items, and Serialize turns the item's set properties into a dictionary. Click goes
 * through CreateHandler. An icon child's non-empty settings replace the icon string.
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
    /// One item of a SplitButton tag.
    /// </summary>
    [HtmlTargetElement("item", ParentTag = "splitbutton-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class SplitButtonItemTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// The item's own id option, written as "id"; it is not the id of the rendered tag.
        /// </summary>
        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from markup; when assigned, its non-empty settings replace Icon under "icon".
        /// </summary>
        [HtmlAttributeNotBound]
        public SplitButtonItemIconSettingsTagHelper IconSettings { get; set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public bool? Enabled { get; set; }

        public bool? Hidden { get; set; }

        public string Click { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Only forwards to the base processing.
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SplitButtonItemsTagHelper);

            // An item outside a split button's items tag finds no parent and is silently dropped.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SplitButtonItemsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                // An empty icon child leaves the plain Icon string in place.
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Hidden.HasValue)
            {
                settings["hidden"] = Hidden;
            }

            if (Click.HasValue())
            {
                // Converted with CreateHandler so it is written as a handler, not as a string.
                settings["click"] = CreateHandler(Click);
            }

            return settings;
        }
    }
}
