/*
 * Holds a drawer item's icon name and variant and writes them as a small JSON object. Each key is
 * added only when its value is set. When nothing is set, the object stays empty and DrawerItem
 * leaves its "icon" key out entirely.
 */
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI;
using Newtonsoft.Json.Linq;

#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    public  class DrawerItemIconSettings: JsonObject
    {
        public DrawerItemIconSettings()
        {
        }
    
        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
  
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant.HasValue)
            {
                // The variant goes through the enum's Serialize extension instead of being stored
                // as the enum value, and only when it is set.
                json["variant" ] = Variant.Value.Serialize();
            }
        }
    }
}
