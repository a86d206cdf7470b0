/*
 * Describes the chart area's background and margin for JSON output; the margin goes out either as
 * per-side values or as one number for all sides.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the chart area
    /// </summary>
    public class ChartWizardStateAreaSettings : JsonObject
    {
        public ChartWizardStateAreaSettings()
        {
            Margin = new ChartWizardStateAreaMarginSettings();
        }

        public string Background { get; set; }

        public ChartWizardStateAreaMarginSettings Margin { get; set; }

        public int? AllMarginValue { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Background.HasValue())
            {
                json["background"] = Background;
            }

            var margin = Margin.ToJson();
            if (margin.Any())
            {
                json["margin"] = margin;
            }

            // Per-side margins win over AllMarginValue: Top = 5 with AllMarginValue = 10 gives
            // margin {top: 5}, while no sides set with AllMarginValue = 10 gives margin: 10.
            if (this.AllMarginValue != null && !margin.Any())
            {
                json["margin"] = this.AllMarginValue;
            }
        }
    }
}
