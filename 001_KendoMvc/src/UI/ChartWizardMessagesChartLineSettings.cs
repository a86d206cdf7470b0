using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Display texts for the line chart group. Only non-empty strings are serialized, and missing
    /// keys fall back to defaults on the browser side.
    /// </summary>
    public class ChartWizardMessagesChartLineSettings : JsonObject
    {
        public ChartWizardMessagesChartLineSettings()
        {
        }

        /// <summary>
        /// //// The expand text of the resizable area.
        /// </summary>
        public string ExpandText { get; set; }

        /// <summary>
        /// //// The line type.
        /// </summary>
        public string Line { get; set; }

        /// <summary>
        /// //// The stacked bar type.
        /// </summary>
        public string StackedBar { get; set; }

        /// <summary>
        /// //// The hundred stacked bar type.
        /// </summary>
        public string HundredStackedBar { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Keys are emitted independently, so a partial set of texts produces a partial object.
            if (ExpandText.HasValue())
            {
                json["expandText"] = this.ExpandText;
            }

            if (Line.HasValue())
            {
                json["line"] = this.Line;
            }

            if (StackedBar.HasValue())
            {
                json["stackedBar"] = this.StackedBar;
            }

            if (HundredStackedBar.HasValue())
            {
                json["hundredStackedBar"] = this.HundredStackedBar;
            }
        }
    }
}
