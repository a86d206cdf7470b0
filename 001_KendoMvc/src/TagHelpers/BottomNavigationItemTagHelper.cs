/*
 * Collects the options of one bottomnavigation-item tag and registers the item with the enclosing
 * bottomnavigation-items collection, which the BottomNavigation tag later serializes. Serialize
 * builds the item's client options, adding each one only when it was set.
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
    /// One item of a BottomNavigation tag.
    /// </summary>
    [HtmlTargetElement("bottomnavigation-item", ParentTag = "bottomnavigation-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class BottomNavigationItemTagHelper : TagHelperCollectionItemBase
    {
        public string Text { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public BottomNavigationItemIconSettingsTagHelper IconSettings { get; set; }

        public string Url { get; set; }

        public bool? Selected { get; set; }

        public bool? Enabled { get; set; }

        public string CssClass { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The collection is found in context.Items under its own type as the key. When that key is
        /// missing, the item is not added anywhere.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(BottomNavigationItemsTagHelper)))
            {
                (context.Items[typeof(BottomNavigationItemsTagHelper)] as BottomNavigationItemsTagHelper).Add(this);
                return;
            }
        }

        /// <summary>
        /// Starts from an empty dictionary rather than from base settings, so an item with nothing
        /// set serializes to an empty dictionary.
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

            // Checked after Icon, so an icon settings object with entries replaces the plain icon
            // name under "icon".
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            // Selected and Enabled are nullable, so only an explicit true or false is written.
            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (CssClass.HasValue())
            {
                settings["cssClass"] = CssClass;
            }

            return settings;
        }
    }
}
