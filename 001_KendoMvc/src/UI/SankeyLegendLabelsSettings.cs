/*
 * Collects the color, font, margin and padding of the legend labels into one JSON dictionary.
 * Color and font are written when their HasValue check passes. Margin and padding are serialized
 * through ToJson and nested only when that output has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLegendLabelsSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLegendLabelsSettings : JsonObject
    {
        public SankeyLegendLabelsSettings()
        {
            // Both nested objects are created here because Serialize calls ToJson on them without
            // a null check.
            Margin = new SankeyLegendLabelsMarginSettings();
            Padding = new SankeyLegendLabelsPaddingSettings();
        }

        public string Color { get; set; }

        public string Font { get; set; }

        public SankeyLegendLabelsMarginSettings Margin { get; set; }

        public SankeyLegendLabelsPaddingSettings Padding { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            if (Font.HasValue())
            {
                json["font"] = Font;
            }
            // A margin whose output has no entries is skipped, so no empty "margin" object is
            // written.
            var marginJson = Margin.ToJson();
            if (marginJson.Any())
            {
                json["margin"] = marginJson;
            }
            var paddingJson = Padding.ToJson();
            if (paddingJson.Any())
            {
                json["padding"] = paddingJson;
            }
        }
    }
}
