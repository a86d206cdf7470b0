/*
 * Describes one breadcrumb item as a set of options for the client widget. Inside a
 * breadcrumb-items tag, the item adds itself to that collection through the shared context items.
 * The Breadcrumb tag later asks each collected item for its Serialize dictionary. Nothing is
 * rendered for the tag itself, and only the properties that are set end up in the options.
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
    /// One item of a Breadcrumb tag.
    /// </summary>
    [HtmlTargetElement("kendo-breadcrumb-item", ParentTag = "breadcrumb-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class BreadcrumbItemTagHelper : TagHelperCollectionItemBase
    {
        public string Text { get; set; }

        public string Href { get; set; }

        /// <summary>
        /// Plain icon name. When IconSettings serializes to a non-empty dictionary, that dictionary
        /// replaces this value under the same "icon" key.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute, so it stays null unless assigned. When it is assigned,
        /// Serialize prefers it over Icon.
        /// </summary>
        [HtmlAttributeNotBound]
        public BreadcrumbItemIconSettingsTagHelper IconSettings { get; set; }

        public string IconClass { get; set; }

        public string ItemClass { get; set; }

        public string LinkClass { get; set; }

        public bool? ShowIcon { get; set; }

        public bool? ShowText { get; set; }

        public bool? Encoded { get; set; }

        public BreadcrumbItemType? Type { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent collection is found by its type key. Outside a breadcrumb-items tag the
            // lookup fails, and the item is dropped without reaching the options.
            if (context.Items.ContainsKey(typeof(BreadcrumbItemsTagHelper)))
            {
                (context.Items[typeof(BreadcrumbItemsTagHelper)] as BreadcrumbItemsTagHelper).Add(this);
                return;
            }
        }

        /// <summary>
        /// Builds the item's option dictionary key by key and skips unset values, so they are
        /// absent rather than null. Example: Text="Home" with ShowIcon=false gives { text: "Home",
        /// showIcon: false }, and an item with nothing set gives an empty dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Href.HasValue())
            {
                settings["href"] = Href;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Order matters here: with Icon="home" and icon settings that yield a dictionary, the
            // dictionary ends up under "icon". Settings that serialize to nothing leave "home" in
            // place.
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

            if (ItemClass.HasValue())
            {
                settings["itemClass"] = ItemClass;
            }

            if (LinkClass.HasValue())
            {
                settings["linkClass"] = LinkClass;
            }

            if (ShowIcon.HasValue)
            {
                settings["showIcon"] = ShowIcon;
            }

            if (ShowText.HasValue)
            {
                settings["showText"] = ShowText;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            if (Type.HasValue)
            {
                // The enum goes through its Serialize extension rather than being stored as the
                // enum value itself.
                settings["type"] = Type.Serialize();
            }

            return settings;
        }
    }
}
