using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Display texts for the column chart group. Null or empty strings are skipped, so the browser
    /// script keeps its defaults for them.
    /// </summary>
    public class ChartWizardMessagesChartColumnSettings : JsonObject
    {
        public ChartWizardMessagesChartColumnSettings()
        {
        }

        /// <summary>
        /// //// The expand text of the resizable area.
        /// </summary>
        public string ExpandText { get; set; }

        /// <summary>
        /// //// The column type.
        /// </summary>
        public string Column { get; set; }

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
            // Each key is written independently. Setting only Column, for example, yields
            // {"column": text}.
            if (ExpandText.HasValue())
            {
                json["expandText"] = this.ExpandText;
            }

            if (Column.HasValue())
            {
                json["column"] = this.Column;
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
