namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The background of the legend: its color, written only when set.
    /// </summary>
    public class ChartLegendBackgroundSettings<T> where T : class
    {
        public string Color { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            return result;
        }
    }
}
