/*
 * Holds the border drawn around a focused node: color, opacity, width and dash style. Each value
 * is written only when set, and the dash style is converted by its Serialize extension. For
 * example, Width = 2 alone yields a one-entry dictionary holding "width": 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyNodesFocusHighlightBorderSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyNodesFocusHighlightBorderSettings : JsonObject
    {
        public SankeyNodesFocusHighlightBorderSettings()
        {
        }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        public double? Width { get; set; }

        public DashType? DashType { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            // An opacity of 0 is still written, since only null is skipped.
            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
            if (DashType.HasValue)
            {
                json["dashType"] = DashType.Value.Serialize();
            }
        }
    }
}
