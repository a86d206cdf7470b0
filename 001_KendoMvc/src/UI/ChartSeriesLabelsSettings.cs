namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The labels of a series; range series add their "to" labels.
    /// </summary>
    public class ChartSeriesLabelsSettings
    {
        public ChartSeriesLabelsToSettings To { get; } = new ChartSeriesLabelsToSettings();

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            var to = To.Serialize();
            if (to.Count > 0)
            {
                result["to"] = to;
            }

            return result;
        }
    }
}
