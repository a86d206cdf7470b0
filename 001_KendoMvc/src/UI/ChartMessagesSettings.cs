/*
 * Holds the chart's message texts. It writes the no-data text under "noData" only when that text
 * has a value, and otherwise returns an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts the chart shows.
    /// </summary>
    public class ChartMessagesSettings
    {
        public string NoData { get; set; }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (NoData.HasValue())
            {
                result["noData"] = NoData;
            }

            return result;
        }
    }
}
