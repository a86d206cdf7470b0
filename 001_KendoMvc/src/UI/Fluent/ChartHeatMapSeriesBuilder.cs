using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Fluent;


namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring ChartSeries
    /// </summary>
    /// <typeparam name="T">The type of the model.</typeparam>
    public class ChartHeatMapSeriesBuilder<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// Every method writes straight into this series object. Settings made through any builder
        /// over the same series are shared, and a null series fails on the first call.
        /// </summary>
        public ChartHeatMapSeriesBuilder(IHeatMapSeries series)
        {
            Series = series;
        }

        /// <summary>
        /// Gets the ChartSeries settings.
        /// </summary>
        public IHeatMapSeries Series { get; private set; }

        /// <summary>
        /// Sets a name for a series.
        /// </summary>
        /// <param name="text">The display text</param>
        public ChartHeatMapSeriesBuilder<T> Name(string text)
        {
            Series.Name = text;
            return this;
        }

        /// <summary>
        /// Defines the color opacity for a series
        /// </summary>
        /// <param name="opacity">The opacity value from 0 to 1</param>
        public ChartHeatMapSeriesBuilder<T> Opacity(double opacity)
        {
            // The value is stored as given. No check holds it to the 0 to 1 range.
            Series.Opacity = opacity;
            return this;
        }

        /// <summary>
        /// Configures the tooltip shown when the Series is hovered.
        /// </summary>
        public ChartHeatMapSeriesBuilder<T> Tooltip(Action<ChartTooltipBuilder> configurator)
        {
            // The tooltip builder edits Series.Tooltip in place, so repeated calls add to the
            // earlier settings rather than replacing them.
            configurator(new ChartTooltipBuilder(Series.Tooltip));

            return this;
        }

        /// <summary>
        /// Specifies whether the tooltip should be visible.
        /// </summary>
        /// <param name="visible">Whether the tooltip is visible</param>
        public ChartHeatMapSeriesBuilder<T> Tooltip(bool visible)
        {
            // Only visibility changes. If this runs after the configurator overload, it overrides
            // any visibility set there.
            Series.Tooltip.Visible = visible;

            return this;
        }

        /// <summary>
        /// Defines the key for a series x value. Used for data binding.
        /// </summary>
        /// <param name="value">The x key value</param>
        public ChartHeatMapSeriesBuilder<T> xField(string value)
        {
            Series.xField = value;

            return this;
        }

        /// <summary>
        /// Defines the key for a series y value. Used for data binding.
        /// </summary>
        /// <param name="value">The y key value</param>
        public ChartHeatMapSeriesBuilder<T> yField(string value)
        {
            Series.yField = value;

            return this;
        }

        /// <summary>
        /// Defines the key for the series values. Used for data binding.
        /// </summary>
        /// <param name="value">The series key value</param>
        public ChartHeatMapSeriesBuilder<T> Field(string value)
        {
            Series.Field = value;

            return this;
        }

        /// <summary>
        /// Configures the series marker.
        /// </summary>
        /// <param name="configurator">The markers configurator.</param>
        public ChartHeatMapSeriesBuilder<T> Markers(Action<ChartMarkersBuilder> configurator)
        {
            configurator(new ChartMarkersBuilder(Series.Markers));

            return this;
        }        

        /// <summary>
        /// Configures the labels displayed for each point in the series.
        /// </summary>
        /// <param name="configurator">The labels configurator.</param>
        public ChartHeatMapSeriesBuilder<T> Labels(Action<ChartHeatMapLabelsBuilder> configurator)
        {
            // Labels are edited in place through the shared Series.Labels instance, so several
            // calls combine their settings.
            configurator(new ChartHeatMapLabelsBuilder(Series.Labels));

            return this;
        }

        /// <summary>
        /// Defines the color of the cells in the heat map.
        /// </summary>
        /// <param name="value">The color value.</param>
        public ChartHeatMapSeriesBuilder<T> Color(string value)
        {
            Series.Color = value;

            return this;
        }

        /// <summary>
        /// Defines the JavaScript function which provides the colors for the cells in the heat map.
        /// </summary>
        /// <param name="value">The color handler.</param>
        public ChartHeatMapSeriesBuilder<T> ColorHandler(string value)
        {
            // Each call builds a new descriptor, so only the last handler name is kept. Color is
            // not cleared here, so both values may be set.
            Series.ColorHandler = new ClientHandlerDescriptor();
            Series.ColorHandler.HandlerName = value;

            return this;
        }

        /// <summary>
        /// Defines the field which provides the patterns for the cells in the heat map.
        /// </summary>
        /// <param name="value">The patternField value.</param>
        public ChartHeatMapSeriesBuilder<T> PatternField(string value)
        {
            Series.PatternField = value;

            return this;
        }

        /// <summary>
        /// Configures the cell pattern settings of the Chart.
        /// </summary>
        /// <param name="configurator">The pattern settings configurator.</param>
        public ChartHeatMapSeriesBuilder<T> Pattern(Action<ChartSeriesPatternSettingsBuilder> configurator)
        {
            // Pattern settings are edited in place on Series.Pattern, so later calls add to
            // earlier ones.
            configurator(new ChartSeriesPatternSettingsBuilder(Series.Pattern));

            return this;
        }
    }
}
