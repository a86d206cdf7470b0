/*
 * Holds the opacity settings used when a Sankey link is highlighted, and writes only the values
 * that were set into the JSON dictionary.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SankeyDataLinkHighlightSettings : JsonObject
    {
        public SankeyDataLinkHighlightSettings()
        {
        }

        public double? InactiveOpacity { get; set; }
        
        public double? Opacity { get; set; }
        
        protected override void Serialize(IDictionary<String, Object> json)
        {
            // An unset value adds no key at all, so a fresh instance serializes to an empty
            // dictionary.
            if (InactiveOpacity.HasValue)
            {
                json["inactiveOpacity"] = InactiveOpacity;
            }

            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }
        }
    }
}
