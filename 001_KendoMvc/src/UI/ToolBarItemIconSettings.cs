/*
 * Carries an optional icon name and variant for a toolbar item, adding each to the JSON dictionary
 * given to Serialize only when it is set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class ToolBarItemIconSettings : JsonObject
    {
        public ToolBarItemIconSettings() { }

        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, Object> json)
        {
            // When HasValue rejects Name, no "name" key is written.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            // An unset Variant adds no "variant" key at all.
            if (Variant != null)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }
}
