/*
 * Keeps an optional icon name and variant for a toolbar menu button, and Serialize puts only the
 * values that are set into the supplied JSON dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class ToolBarItemMenuButtonIconSettings : JsonObject
    {
        public ToolBarItemMenuButtonIconSettings() { }

        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, Object> json)
        {
            // The "name" key appears only if HasValue accepts Name; otherwise it is skipped.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }
            // A null Variant is skipped, so "variant" is never written as null.
            if (Variant != null)
            {
                json["variant"] = Variant?.Serialize();
            }
        }
    }
}
