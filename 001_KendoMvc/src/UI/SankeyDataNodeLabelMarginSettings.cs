/*
 * Holds the left and right margins for a Sankey node label, and writes each one under "left" or
 * "right" only when it has a value.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SankeyDataNodeLabelMarginSettings : JsonObject
    {
        public SankeyDataNodeLabelMarginSettings()
        {
        }

        public double? Left { get; set; }
        
        public double? Right { get; set; }
        
        protected override void Serialize(IDictionary<String, Object> json)
        {
            // An unset side adds no key, so the dictionary stays empty when neither side is set.
            if (Left.HasValue)
            {
                json["left"] = Left;
            }

            if (Right.HasValue)
            {
                json["right"] = Right;
            }
        }
    }
}
