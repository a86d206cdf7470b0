/*
 * Writes a Sankey label stroke's color, line join and width, each only when set. An untouched
 * stroke therefore yields an empty dictionary, and SankeyDataNodeLabelSettings omits its "stroke"
 * key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyDataNodeLabelStrokeSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyDataNodeLabelStrokeSettings : JsonObject
    {
        public SankeyDataNodeLabelStrokeSettings()
        {
        }

        public string Color { get; set; }

        public string LineJoin { get; set; }

        public double? Width { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            if (LineJoin.HasValue())
            {
                json["lineJoin"] = LineJoin;
            }
            if (Width.HasValue)
            {
                // A Width of 0 is still written.
                json["width"] = Width;
            }
        }
    }
}
