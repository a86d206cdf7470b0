using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Edits the given pyramid series in place; every method returns the same builder so calls
    /// chain.
    /// </summary>
    public class ChartPyramidSeriesBuilder<T> : IHideObjectMembers where T : class
    {
        public ChartPyramidSeriesBuilder(IChartPyramidSeries series)
        {
            Series = series;
        }

        public IChartPyramidSeries Series { get; private set; }

        /// <summary>
        /// Sets the Name built-in Kendo UI ChartPyramid Item options
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Name(string text)
        {
            Series.Name = text;

            return this;
        }

        /// <summary>
        /// Sets the SegmentSpacing built-in Kendo UI ChartPyramid Item options
        /// </summary>
        public ChartPyramidSeriesBuilder<T> SegmentSpacing(double segmentSpacing)
        {
            Series.SegmentSpacing = segmentSpacing;

            return this;
        }

        /// <summary>
        /// Sets the Opacity built-in Kendo UI ChartPyramid Item options
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Opacity(double opacity)
        {
            Series.Opacity = opacity;

            return this;
        }

        /// <summary>
        /// When set to <c>true</c>, the height of the pyramid series equals the range between the lowest and the highest
        /// series values. When set to <c>false</c>, all segments have an equal height.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> DynamicHeight(bool dynamicHeight)
        {
            Series.DynamicHeight = dynamicHeight;

            return this;
        }

        /// <summary>
        /// The series labels configuration.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Labels(System.Action<ChartPyramidLabelsBuilder> configurator)
        {
            // The configurator edits the existing labels object, so it combines with Labels(bool)
            // in either order.
            configurator(new ChartPyramidLabelsBuilder(Series.Labels));

            return this;
        }

        /// <summary>
        /// The series labels visibility.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Labels(bool visible)
        {
            // Only visibility changes; other label settings stay.
            Series.Labels.Visible = visible;

            return this;
        }

        /// <summary>
        /// Sets the Border built-in Kendo UI ChartPyramid Item options
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Border(int width, string color, ChartDashType dashType)
        {
            // Replaces the border object, dropping settings made earlier through the configurator
            // overload; call that overload afterwards to refine this one.
            Series.Border = new ChartElementBorder(width, color, dashType);

            return this;
        }

        /// <summary>
        /// Sets the ChartBorder configuration
        /// </summary>
        /// <param name="configurator">Configures the ChartBorder.</param>
        public ChartPyramidSeriesBuilder<T> Border(System.Action<ChartBorderBuilder> configurator)
        {
            // Edits the current border in place rather than replacing it.
            configurator(new ChartBorderBuilder(Series.Border));

            return this;
        }

        /// <summary>
        /// Sets the Tooltip configuration
        /// </summary>
        /// <param name="configurator">Configures the Chart Tooltip.</param>
        public ChartPyramidSeriesBuilder<T> Tooltip(System.Action<ChartTooltipBuilder> configurator)
        {
            configurator(new ChartTooltipBuilder(Series.Tooltip));

            return this;
        }

        /// <summary>
        /// Sets a value indicating whether to show or hide the Chart Tooltip.
        /// </summary>
        /// <param name="visible">if set to <c>true</c> [Tooltip will be visible].</param>
        public ChartPyramidSeriesBuilder<T> Tooltip(bool visible)
        {
            // Only visibility changes, so tooltip settings from the configurator overload are
            // kept.
            Series.Tooltip.Visible = visible;

            return this;
        }

        /// <summary>
        /// To override the default visual representation of the final element : The item element.
        /// Expects string - client handler name (e.g. 'visualHandler'), a function (JavaScript code)
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Visual(string handler)
        {
            // Each Visual call installs a new descriptor, so the last call wins; this one carries
            // only the handler name.
            Series.Visual = new ClientHandlerDescriptor
            {
                HandlerName = handler
            };

            return this;
        }

        /// <summary>
        /// To override the default visual representation of the final element : The item element.
        /// Expects function (JavaScript code)
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Visual(System.Func<object, object> handler)
        {
            // Carries only the template delegate; an earlier handler name is dropped with the old
            // descriptor.
            Series.Visual = new ClientHandlerDescriptor
            {
                TemplateDelegate = handler
            };

            return this;
        }

        /// <summary>
        /// Gets or sets the field for the gradient pattern.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> PatternField(string value)
        {
            Series.PatternField = value;

            return this;
        }

        /// <summary>
        /// The series gradient pattern settings.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Pattern(System.Action<ChartSeriesPatternSettingsBuilder> configurator)
        {
            // Edits the series' existing pattern settings in place.
            configurator(new ChartSeriesPatternSettingsBuilder(Series.Pattern));

            return this;
        }
    }
}
