/*
 * Holds optional left and top offsets and writes each to the JSON dictionary only when it is
 * non-null. With neither set, Serialize adds nothing, and the labels settings write "offset" only
 * when this output has entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLabelsOffsetSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLabelsOffsetSettings : JsonObject
    {
        public SankeyLabelsOffsetSettings()
        {
        }

        public double? Left { get; set; }

        public double? Top { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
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
