/*
 * Holds one floating action button item. The tag adds itself to the enclosing items collection,
 * and Serialize later turns the properties that are set into the item's client option dictionary,
 * adding only keys with values.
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
    /// One item of a FloatingActionButton tag.
    /// </summary>
    [HtmlTargetElement("floatingactionbutton-item", ParentTag = "floatingactionbutton-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class FloatingActionButtonItemTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// Written as "label" only when it is non-empty.
        /// </summary>
        public string Label { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The icon name. It is overwritten in the output when IconSettings serializes to any
        /// entries.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute. When present and non-empty, it takes the "icon" key over
        /// Icon.
        /// </summary>
        [HtmlAttributeNotBound]
        public FloatingActionButtonItemIconSettingsTagHelper IconSettings { get; set; }

        public string CssClass { get; set; }

        public bool? Enabled { get; set; }

        /// <summary>
        /// Name of a client function, wrapped by CreateHandler under "click".
        /// </summary>
        public string Click { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without an enclosing items tag in context.Items, the item is not added anywhere.
            if (context.Items.ContainsKey(typeof(FloatingActionButtonItemsTagHelper)))
            {
                (context.Items[typeof(FloatingActionButtonItemsTagHelper)] as FloatingActionButtonItemsTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            // Only set values are added, so an item with nothing set serializes to an empty
            // dictionary.
            var settings = new Dictionary<string, object>();

            if (Label.HasValue())
            {
                settings["label"] = Label;
            }

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // This runs after the plain icon and writes to the same key. For example, icon="plus"
            // together with non-empty icon settings leaves only the settings dictionary under
            // "icon".
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                // Empty icon settings leave an icon name already written in place.
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (CssClass.HasValue())
            {
                settings["cssClass"] = CssClass;
            }

            if (Enabled.HasValue)
            {
                // Checked with HasValue rather than for non-empty, so an explicit false is still
                // written.
                settings["enabled"] = Enabled;
            }

            if (Click.HasValue())
            {
                settings["click"] = CreateHandler(Click);
            }

            return settings;
        }
    }
}
