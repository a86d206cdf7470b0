#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents labels below the Designer tabs
    /// </summary>
    public class ChartWizardMessagesTabSettings : JsonObject
    {
        public ChartWizardMessagesTabSettings()
        {
        }

        /// <summary>
        /// The label of the chart designer in the tabstrip.
        /// </summary>
        public string Chart { get; set; }

        /// <summary>
        /// The label of the data designer in the tabstrip.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// The label of the format designer in the tabstrip.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Each tab label is written only when it is non-empty. When none is set, the dictionary
        /// stays empty and the parent leaves out "tab".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Chart.HasValue())
            {
                json["chart"] = Chart;
            }

            if (Data.HasValue())
            {
                json["data"] = Data;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }
        }
    }
}
