/*
 * Configures the labels of the chart axis defaults. It hands each nested part (margin, padding and
 * rotation) to its own builder through a callback.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the labels of the axis defaults.</summary>
    public class ChartAxisDefaultsLabelsSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsLabelsSettingsBuilder(ChartAxisDefaultsLabelsSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsLabelsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The margin of the labels.</summary>
        public ChartAxisDefaultsLabelsSettingsBuilder<T> Margin(Action<ChartAxisDefaultsLabelsMarginSettingsBuilder<T>> configurator)
        {
            // Copies the parent's Chart into the nested settings before the callback runs, so the
            // margin settings refer to the same chart as the labels. The copy is made again on
            // every call.
            this.Container.Margin.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsLabelsMarginSettingsBuilder<T>(this.Container.Margin));

            return this;
        }

        /// <summary>The padding of the labels.</summary>
        public ChartAxisDefaultsLabelsSettingsBuilder<T> Padding(Action<ChartAxisDefaultsLabelsPaddingSettingsBuilder<T>> configurator)
        {
            // Same step for padding: Chart is assigned first, then the callback runs.
            this.Container.Padding.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsLabelsPaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }

        /// <summary>The rotation of the labels.</summary>
        public ChartAxisDefaultsLabelsSettingsBuilder<T> Rotation(Action<ChartAxisDefaultsLabelsRotationSettingsBuilder<T>> configurator)
        {
            // Same step for rotation. A null callback throws only after Chart has already been
            // assigned.
            this.Container.Rotation.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsLabelsRotationSettingsBuilder<T>(this.Container.Rotation));

            return this;
        }
    }
}
