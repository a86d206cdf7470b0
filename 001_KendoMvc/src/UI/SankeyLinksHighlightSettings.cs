/*
 * Holds the Opacity and InactiveOpacity values used for link highlighting and writes each only
 * when it is non-null. Setting InactiveOpacity = 0.2 alone yields a single "inactiveOpacity": 0.2
 * entry, and an empty result makes the links settings skip "highlight".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLinksHighlightSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLinksHighlightSettings : JsonObject
    {
        public SankeyLinksHighlightSettings()
        {
        }

        public double? InactiveOpacity { get; set; }

        public double? Opacity { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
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
