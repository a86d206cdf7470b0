/*
 * Describes one drawer entry and turns it into a JSON dictionary that holds only the settings the
 * caller gave. Nested entries in Items are serialized through the same method, so a whole tree of
 * items is written in one pass. The icon can come from a plain Icon string or from a separate
 * icon-settings object, and the string wins.
 */
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI;
using Newtonsoft.Json.Linq;

#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    public  class DrawerItem: JsonObject
    {
        /// <summary>
        /// The icon settings object and both collections start out empty, so Serialize can call
        /// ToJson and Any on them without null checks.
        /// </summary>
        public DrawerItem()
        {
            IconSettings = new DrawerItemIconSettings();
            Items = new List<DrawerItem>();
            Attr = new Dictionary<string, object>();
        }
    
        public string Text { get; set; }
        public DrawerItemIconSettings IconSettings { get; set; }
        public string Icon { get; set; }
        public bool? Separator { get; set; }
        public bool? Selected { get; set; }
        public bool? Enabled { get; set; }
        public string CssClass {  get; set; }
        public string TemplateHandler { get; set; }
        public string MiniTemplateHandler { get; set; }
        public bool? Expanded { get; set; }
        /// <summary>
        /// Gets or sets additional attributes for the DrawerItem
        /// </summary>
        public IDictionary<string, object> Attr { get; set; }
        public List<DrawerItem> Items { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
  
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            // The icon has a set order: with Icon "home", "icon" is "home" and IconSettings is
            // ignored. With Icon unset and IconSettings.Name "menu", "icon" becomes the object
            // {name: "menu"}. With neither set, "icon" is left out.
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                if (iconJson.Any())
                {
                    json["icon"] = iconJson;
                }
            }

            // Nullable flags are written whenever they are set, so Enabled = false still produces
            // "enabled": false. Only null leaves the key out.
            if (Separator.HasValue)
            {
                json["separator"] = Separator;
            }

            if (Selected.HasValue)
            {
                json["selected"] = Selected;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (CssClass.HasValue())
            {
                json["cssClass"] = CssClass;
            }

            // Template names are wrapped in a ClientHandlerDescriptor rather than stored as plain
            // text, so they are written as client handler references.
            if (!string.IsNullOrEmpty(TemplateHandler))
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (!string.IsNullOrEmpty(MiniTemplateHandler))
            {
                json["miniTemplate"] = new ClientHandlerDescriptor { HandlerName = MiniTemplateHandler };
            }

            if (Expanded.HasValue)
            {
                json["expanded"] = Expanded;
            }


            // An empty attribute dictionary is left out, so no empty "attr" key appears.
            if (Attr.Any())
            {
                json["attr"] = Attr;
            }


            // Each child DrawerItem runs this same Serialize, so deeper levels nest under their
            // parent's "items". An empty list leaves the key out.
            var items = Items.ToJson();
            if(items.Any())
            {
                json["items"] = items;
            }
        }
    }
}
