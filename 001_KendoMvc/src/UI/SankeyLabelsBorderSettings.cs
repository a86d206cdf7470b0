/*
 * Collects the border color, width and dash style for Sankey labels. Serialize adds to the JSON
 * dictionary only the values a caller has set, so an instance with all three unset adds no keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLabelsBorderSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLabelsBorderSettings : JsonObject
    {
        public SankeyLabelsBorderSettings()
        {
        }

        public string Color { get; set; }

        public double? Width { get; set; }

        public DashType? DashType { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
            if (DashType.HasValue)
            {
                // DashType is written in the form its Serialize extension returns, not as the enum
                // value itself.
                json["dashType"] = DashType.Value.Serialize();
            }
        }
    }
}
