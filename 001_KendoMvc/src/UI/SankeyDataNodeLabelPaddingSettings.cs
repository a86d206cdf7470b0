/*
 * Holds the padding on all four sides of a Sankey node label, and writes each side to the JSON
 * dictionary only when it is set.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SankeyDataNodeLabelPaddingSettings : JsonObject
    {
        public SankeyDataNodeLabelPaddingSettings()
        {
        }

        public double? Bottom { get; set; }
        
        public double? Left { get; set; }
        
        public double? Right { get; set; }
        
        public double? Top { get; set; }
        
        protected override void Serialize(IDictionary<String, Object> json)
        {
            // Keys are added in the order bottom, left, right, top. With only Top = 4 set, the
            // result is {"top": 4}, and with nothing set the dictionary stays empty.
            if (Bottom.HasValue)
            {
                json["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                json["left"] = Left;
            }

            if (Right.HasValue)
            {
                json["right"] = Right;
            }

            if (Top.HasValue)
            {
                json["top"] = Top;
            }
        }
    }
}
