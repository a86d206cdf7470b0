/*
 * Builds the selection zoom options from scratch, without a base serializer: lock and key are each
 * written as lowercased enum names only when set, so an unconfigured instance yields an empty
 * dictionary.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    internal class ChartSelectionZoomSerializer : IChartSerializer
    {
        private readonly ChartSelectionZoom selectionZoom;

        public ChartSelectionZoomSerializer(ChartSelectionZoom selectionZoom)
        {
            this.selectionZoom = selectionZoom;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();
            if (selectionZoom.Lock.HasValue)
                result["lock"] = selectionZoom.Lock.ToString().ToLowerInvariant();

            if (selectionZoom.Key.HasValue)
                result["key"] = selectionZoom.Key.ToString().ToLowerInvariant();

            return result;
        }
    }
}
