/*
 * Builds the statusSVGIcon object for ToolCall, adding name and variant only when set. ToolCall
 * sends it only when its StatusSVGIcon string is empty and this object is non-empty.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ToolCallStatusSVGIconSettings : JsonObject
    {
        public ToolCallStatusSVGIconSettings() {}

        public string Name { get; set; }
        public IconVariant? Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue()) { json["name"] = Name; }
            if (Variant != null) { json["variant"] = Variant?.Serialize(); }
        }
    }
}
