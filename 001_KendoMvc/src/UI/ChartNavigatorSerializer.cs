/*
 * Turns a navigator into a dictionary of client options. Each series is serialized in order, and
 * visibility and position are added when set. The selection, hint and category axis are each added
 * only when their own serialization yields entries.
 */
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
                // Each series serializes itself, and the list keeps the order in which the series
                // were added.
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

            // The selection and hint are built through their serializers, and an empty result
            // leaves the key out entirely.
            var select = navigator.Select.CreateSerializer().Serialize();
            if (select.Any())
            {
                result["select"] = select;
            }

            var hint = navigator.Hint.CreateSerializer().Serialize();
            if (hint.Any())
            {
                result["hint"] = hint;
            }

            var categoryAxis = navigator.CategoryAxis.Serialize();
            if (categoryAxis.Any())
            {
                result["categoryAxis"] = categoryAxis;
            }

            return result;
        }
    }
}
