using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendInactiveItemsSettings.
    /// </summary>
    public class ChartLegendInactiveItemsSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendInactiveItemsSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendInactiveItemsSettingsBuilder(ChartLegendInactiveItemsSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendInactiveItemsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the appearance of the labels of the inactive items within the legend.
        /// </summary>
        public ChartLegendInactiveItemsSettingsBuilder<T> Labels(Action<ChartLegendInactiveItemsLabelsSettingsBuilder<T>> configurator)
        {
            // The labels settings take the parent's chart reference before the configurator runs,
            // so it is already set inside the callback.
            this.Container.Labels.Chart = this.Container.Chart;
            // The callback runs once, synchronously; a null callback throws NullReferenceException
            // after the chart was copied.
            configurator(new ChartLegendInactiveItemsLabelsSettingsBuilder<T>(this.Container.Labels));

            return this;
        }
    }
}
