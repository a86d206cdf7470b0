/*
 * Holds the left and top offsets for a Sankey node label, and writes each one under "left" or
 * "top" only when it has a value.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SankeyDataNodeLabelOffsetSettings : JsonObject
    {
        public SankeyDataNodeLabelOffsetSettings()
        {
        }

        public double? Left { get; set; }
        
        public double? Top { get; set; }
        
        protected override void Serialize(IDictionary<String, Object> json)
        {
            // An unset side adds no key, so the dictionary stays empty when neither side is set.
            if (Left.HasValue)
            {
                json["left"] = Left;
            }

            if (Top.HasValue)
            {
                json["top"] = Top;
            }
        }
    }
}
