/*
 * Fills in a chart's axis-defaults settings through nested fluent builders. Each section method
 * copies the chart reference held by the defaults onto that section's settings, runs the caller's
 * configurator on a new builder over those settings, and returns itself so calls chain. Calling a
 * section method twice edits the same section again, and later values win.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the default options of all chart axes.</summary>
    public class ChartAxisDefaultsSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Stores the settings reference that every section method below reads and writes through.
        /// </summary>
        public ChartAxisDefaultsSettingsBuilder(ChartAxisDefaultsSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The crosshair of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> Crosshair(Action<ChartAxisDefaultsCrosshairSettingsBuilder<T>> configurator)
        {
            // This is copied before the configurator runs, so the section carries the defaults'
            // chart even when the configurator sets nothing. ChartBuilder.AxisDefaults sets that
            // chart before building this object, and if it were still null, null would be copied.
            this.Container.Crosshair.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsCrosshairSettingsBuilder<T>(this.Container.Crosshair));

            // Returning the builder lets sections chain, e.g. .Line(l => l.Width(2)).Title(t =>
            // t.Text("Y")).
            return this;
        }

        /// <summary>The labels of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> Labels(Action<ChartAxisDefaultsLabelsSettingsBuilder<T>> configurator)
        {
            this.Container.Labels.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsLabelsSettingsBuilder<T>(this.Container.Labels));

            return this;
        }

        /// <summary>The line of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> Line(Action<ChartAxisDefaultsLineSettingsBuilder<T>> configurator)
        {
            this.Container.Line.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsLineSettingsBuilder<T>(this.Container.Line));

            return this;
        }

        /// <summary>The major grid lines of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> MajorGridLines(Action<ChartAxisDefaultsMajorGridLinesSettingsBuilder<T>> configurator)
        {
            this.Container.MajorGridLines.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsMajorGridLinesSettingsBuilder<T>(this.Container.MajorGridLines));

            return this;
        }

        /// <summary>The major ticks of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> MajorTicks(Action<ChartAxisDefaultsMajorTicksSettingsBuilder<T>> configurator)
        {
            this.Container.MajorTicks.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsMajorTicksSettingsBuilder<T>(this.Container.MajorTicks));

            return this;
        }

        /// <summary>The minor grid lines of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> MinorGridLines(Action<ChartAxisDefaultsMinorGridLinesSettingsBuilder<T>> configurator)
        {
            this.Container.MinorGridLines.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsMinorGridLinesSettingsBuilder<T>(this.Container.MinorGridLines));

            return this;
        }

        /// <summary>The minor ticks of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> MinorTicks(Action<ChartAxisDefaultsMinorTicksSettingsBuilder<T>> configurator)
        {
            this.Container.MinorTicks.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsMinorTicksSettingsBuilder<T>(this.Container.MinorTicks));

            return this;
        }

        /// <summary>The plot bands of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> PlotBands(Action<ChartAxisDefaultsSettingsPlotBandFactory<T>> configurator)
        {
            // Plot bands are a list rather than a single section, so a factory is handed the list,
            // and each Add inside the configurator appends one band.
            configurator(new ChartAxisDefaultsSettingsPlotBandFactory<T>(this.Container.PlotBands));

            return this;
        }

        /// <summary>The title of the axes.</summary>
        public ChartAxisDefaultsSettingsBuilder<T> Title(Action<ChartAxisDefaultsTitleSettingsBuilder<T>> configurator)
        {
            // The title builder copies this same chart reference again into its own border, margin
            // and padding sections, so the reference set here reaches them too.
            this.Container.Title.Chart = this.Container.Chart;
            configurator(new ChartAxisDefaultsTitleSettingsBuilder<T>(this.Container.Title));

            return this;
        }
    }
}
