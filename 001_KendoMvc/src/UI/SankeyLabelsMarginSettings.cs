/*
 * Holds optional left and right margins and writes each to the JSON dictionary only when it is
 * non-null. For example, Left = 4 with Right unset yields just "left": 4, and a side set to 0 is
 * still written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLabelsMarginSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLabelsMarginSettings : JsonObject
    {
        public SankeyLabelsMarginSettings()
        {
        }

        public double? Left { get; set; }

        public double? Right { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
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
