using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendFocusHighlightSettings.
    /// </summary>
    public class ChartLegendFocusHighlightSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendFocusHighlightSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendFocusHighlightSettingsBuilder(ChartLegendFocusHighlightSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendFocusHighlightSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the appearance of the border around all interactive elements of the corresponding series.
        /// </summary>
        public ChartLegendFocusHighlightSettingsBuilder<T> Border(Action<ChartLegendFocusHighlightBorderSettingsBuilder<T>> configurator)
        {
            // The border takes the parent's chart reference before the configurator runs, so the
            // chart is already set while the border is being configured.
            this.Container.Border.Chart = this.Container.Chart;
            // A null configurator throws NullReferenceException here, after the chart reference
            // was already copied.
            configurator(new ChartLegendFocusHighlightBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }
    }
}
