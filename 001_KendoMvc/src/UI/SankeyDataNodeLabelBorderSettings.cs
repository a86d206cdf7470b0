/*
 * Holds the border settings for a Sankey node label: color, width and dash style. Each one is
 * written to the JSON dictionary only when it is set.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SankeyDataNodeLabelBorderSettings : JsonObject
    {
        public SankeyDataNodeLabelBorderSettings()
        {
        }

        public string Color { get; set; }
        
        public double? Width { get; set; }
        
        public DashType? DashType { get; set; }
        
        protected override void Serialize(IDictionary<String, Object> json)
        {
            // Color is written only when the string extension HasValue accepts it.
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            // DashType is written as the string returned by its Serialize extension rather than as
            // the enum value.
            if (this.DashType.HasValue)
            {
                json["dashType"] = this.DashType.HasValue ? this.DashType.Value.Serialize() : null;
            }
        }
    }
}
