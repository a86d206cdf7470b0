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
    /// One item of a Menu or ContextMenu tag, with the items nested in it.
    /// </summary>
    [HtmlTargetElement("menu-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class MenuItemTagHelper : TagHelperCollectionItemBase
    {
        public string IconClass { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public bool? Enabled { get; set; }

        public bool? Selected { get; set; }

        public bool? Separator { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public MenuItemIconSettingsTagHelper IconSettings { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        [HtmlAttributeNotBound]
        public List<MenuItemTagHelper> Items { get; } = new List<MenuItemTagHelper>();

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A nested item joins the item around it; a top-level item joins the widget.
            if (context.Items.ContainsKey(typeof(MenuItemTagHelper)))
            {
                (context.Items[typeof(MenuItemTagHelper)] as MenuItemTagHelper).Items.Add(this);
            }
            else if (context.Items.ContainsKey(typeof(MenuTagHelper)))
            {
                (context.Items[typeof(MenuTagHelper)] as MenuTagHelper).Items.Add(this);
            }
            else if (context.Items.ContainsKey(typeof(ContextMenuTagHelper)))
            {
                (context.Items[typeof(ContextMenuTagHelper)] as ContextMenuTagHelper).Items.Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Separator.HasValue)
            {
                settings["separator"] = Separator;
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
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            return settings;
        }
    }
}
