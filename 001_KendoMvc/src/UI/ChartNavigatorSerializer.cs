namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    internal class ChartNavigatorSerializer<T> : IChartSerializer where T : class
    {
        private readonly ChartNavigator<T> navigator;

        public ChartNavigatorSerializer(ChartNavigator<T> navigator)
        {
            this.navigator = navigator;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (navigator.Series.Any())
            {
                result["series"] = navigator.Series.Select(series => series.Serialize()).ToList();
            }

            if (navigator.Visible.HasValue)
            {
                result["visible"] = navigator.Visible;
            }

            if (navigator.Position.HasValue)
            {
                result["position"] = navigator.Position.Serialize();
            }

            // Each bound of the range is written only when it is set.
            var select = new Dictionary<string, object>();

            if (navigator.SelectFrom.HasValue)
            {
                select["from"] = navigator.SelectFrom;
            }

            if (navigator.SelectTo.HasValue)
            {
                select["to"] = navigator.SelectTo;
            }

            if (select.Any())
            {
                result["select"] = select;
            }

            return result;
        }
    }
}
