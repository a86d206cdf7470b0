using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendItemHighlightSettings.
    /// </summary>
    public class ChartLegendItemHighlightSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendItemHighlightSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendItemHighlightSettingsBuilder(ChartLegendItemHighlightSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendItemHighlightSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the appearance of the highlighting markers on the highlighted series.
        /// </summary>
        public ChartLegendItemHighlightSettingsBuilder<T> Markers(Action<ChartLegendItemHighlightMarkersSettingsBuilder<T>> configurator)
        {
            // The markers settings take the highlight's chart reference before the configurator
            // runs, so it is already set inside the callback.
            this.Container.Markers.Chart = this.Container.Chart;
            configurator(new ChartLegendItemHighlightMarkersSettingsBuilder<T>(this.Container.Markers));

            return this;
        }

        /// <summary>
        /// Configures the visibility of the highlight.
        /// </summary>
        public ChartLegendItemHighlightSettingsBuilder<T> Visible(bool value)
        {
            // Unlike the markers' Visible, this flag has no handler counterpart, so nothing else
            // is cleared.
            this.Container.Visible = value;

            return this;
        }
    }
}
