#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents margin settings
    /// </summary>
    public class ChartWizardStateAreaMarginSettings : JsonObject
    {
        public ChartWizardStateAreaMarginSettings()
        {
        }

        /// <summary>
        /// Margin from the bottom of the chart area.
        /// </summary>
        public double? Bottom { get; set; }
        /// <summary>
        /// Margin from the left of the chart area.
        /// </summary>
        public double? Left { get; set; }
        /// <summary>
        /// Margin from the right of the chart area.
        /// </summary>
        public double? Right { get; set; }
        /// <summary>
        /// Margin from the top of the chart area.
        /// </summary>
        public double? Top { get; set; }

        /// <summary>
        /// Only sides that are set are written, so a side left null keeps its client default. A
        /// value of 0 is still written, because HasValue checks for null, not zero.
        /// </summary>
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
