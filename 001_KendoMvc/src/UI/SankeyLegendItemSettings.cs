/*
 * Holds how each legend item is drawn: a client-side visual handler, an area background, an area
 * opacity and a cursor. Each value is written only when its check passes, and the visual handler
 * is placed first in the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLegendItemSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLegendItemSettings : JsonObject
    {
        public SankeyLegendItemSettings()
        {
            // Serialize calls HasValue on Visual directly, so the constructor gives it a
            // descriptor instead of leaving it null.
            Visual = new ClientHandlerDescriptor();
        }

        public string AreaBackground { get; set; }

        public double? AreaOpacity { get; set; }

        public string Cursor { get; set; }

        public ClientHandlerDescriptor Visual { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Visual.HasValue())
            {
                json["visual"] = Visual;
            }
            if (AreaBackground.HasValue())
            {
                json["areaBackground"] = AreaBackground;
            }
            if (AreaOpacity.HasValue)
            {
                json["areaOpacity"] = AreaOpacity;
            }
            if (Cursor.HasValue())
            {
                json["cursor"] = Cursor;
            }
        }
    }
}
