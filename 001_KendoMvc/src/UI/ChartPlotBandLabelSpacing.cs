using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Margin or padding of a plot band label, side by side. Only the options that are set are written.
    /// </summary>
    public class ChartPlotBandLabelSpacing : JsonObject
    {
        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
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
