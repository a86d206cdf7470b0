/*
 * Holds an optional icon name and icon variant for a toolbar button, and copies only the values
 * that are set into the JSON dictionary passed to Serialize.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class ToolBarItemButtonIconSettings : JsonObject
    {
        public ToolBarItemButtonIconSettings() { }

        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, Object> json)
        {
            // The "name" key is written only when HasValue accepts Name; otherwise the key stays
            // absent.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            // A null Variant leaves "variant" out entirely instead of writing null.
            if (Variant != null)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }
}
