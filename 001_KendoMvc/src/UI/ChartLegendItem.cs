/*
 * Holds the settings for a chart legend item and passes them to ChartLegendItemSerializer for
 * output.
 */
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    public class ChartLegendItem
    {
        public ClientHandlerDescriptor Visual { get; set; }

        public string Cursor { get; set; }

        public ChartLegendItemType? Type { get; set; }

        public IChartSerializer CreateSerializer()
        {
            return new ChartLegendItemSerializer(this);
        }

        /// <summary>
        /// These nested settings are get-only and created with the item, so they are never null.
        /// Callers change them in place rather than replacing them.
        /// </summary>
        public ChartLegendItemAreaSettings Area { get; } = new ChartLegendItemAreaSettings();
        public ChartLegendItemHighlightSettings Highlight { get; } = new ChartLegendItemHighlightSettings();
        public ChartLegendItemLineSettings Line { get; } = new ChartLegendItemLineSettings();
        public ChartLegendItemMarkersSettings Markers { get; } = new ChartLegendItemMarkersSettings();
    }
}
