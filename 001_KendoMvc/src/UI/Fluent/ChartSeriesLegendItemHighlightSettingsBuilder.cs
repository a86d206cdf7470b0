/*
 * Configures highlighting for a series legend item. Markers wraps the container's existing Markers
 * object in its own builder and runs the caller's action on it, and Visible sets a plain flag.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemHighlightSettingsBuilder
    {
        public ChartSeriesLegendItemHighlightSettingsBuilder(ChartSeriesLegendItemHighlightSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemHighlightSettings Container { get; private set; }

        public ChartSeriesLegendItemHighlightSettingsBuilder Markers(Action<ChartSeriesLegendItemHighlightMarkersSettingsBuilder> configurator)
        {
            configurator(new ChartSeriesLegendItemHighlightMarkersSettingsBuilder(Container.Markers));

            return this;
        }

        public ChartSeriesLegendItemHighlightSettingsBuilder Visible(bool value)
        {
            // Unlike the markers builder, Visible here has no handler form, so no other property
            // is cleared.
            Container.Visible = value;

            return this;
        }
    }
}
