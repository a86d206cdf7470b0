/*
 * Writes the left and top offsets of Sankey nodes, each only when it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyNodesOffsetSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyNodesOffsetSettings : JsonObject
    {
        public SankeyNodesOffsetSettings()
        {
        }

        public double? Left { get; set; }

        public double? Top { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A side is skipped only when it is null, so an explicit 0 is still written; Left = 0
            // with Top unset gives just "left": 0.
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
