using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Display texts for the bar chart group. Each text is optional, and only non-empty strings are
    /// written, so missing ones fall back to the browser script's defaults.
    /// </summary>
    public class ChartWizardMessagesChartBarSettings : JsonObject
    {
        public ChartWizardMessagesChartBarSettings()
        {
        }

        /// <summary>
        /// //// The expand text of the resizable area.
        /// </summary>
        public string ExpandText { get; set; }

        /// <summary>
        /// //// The bar type.
        /// </summary>
        public string Bar { get; set; }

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
            // Keys are independent of each other, so setting only Bar yields {"bar": text}.
            if (ExpandText.HasValue())
            {
                json["expandText"] = this.ExpandText;
            }

            if (Bar.HasValue())
            {
                json["bar"] = this.Bar;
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
