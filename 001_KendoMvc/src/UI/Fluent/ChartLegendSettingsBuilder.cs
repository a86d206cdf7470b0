using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendSettings.
    /// </summary>
    public class ChartLegendSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendSettingsBuilder(ChartLegendSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the legend background.
        /// Accepts any color that can be specified using CSS.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Background(string value)
        {
            // Background is stored without checking that it is a valid CSS color.
            this.Container.Background.Color = value;

            return this;
        }

        /// <summary>
        /// Defines the appearance of the legend border.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Border(Action<ChartLegendBorderSettingsBuilder<T>> configurator)
        {
            // Every nested builder in this class gets the legend's chart reference before its
            // configurator runs, so the chart is already set inside the callback.
            this.Container.Border.Chart = this.Container.Chart;
            // The callback runs once, before this method returns; a null callback throws
            // NullReferenceException after the chart was copied.
            configurator(new ChartLegendBorderSettingsBuilder<T>(this.Container.Border));

            return this;
        }

        /// <summary>
        /// Defines the appearance of all visual elements corresponding to a series when focused.
        /// </summary>
        public ChartLegendSettingsBuilder<T> FocusHighlight(Action<ChartLegendFocusHighlightSettingsBuilder<T>> configurator)
        {
            this.Container.FocusHighlight.Chart = this.Container.Chart;
            configurator(new ChartLegendFocusHighlightSettingsBuilder<T>(this.Container.FocusHighlight));

            return this;
        }

        /// <summary>
        /// Configures the height of the legend.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Height(double value)
        {
            // Height and Width take any double; no range check is made here.
            this.Container.Height = value;

            return this;
        }

        /// <summary>
        /// Defines the appearance of the inactive items within the legend.
        /// </summary>
        public ChartLegendSettingsBuilder<T> InactiveItems(Action<ChartLegendInactiveItemsSettingsBuilder<T>> configurator)
        {
            // InactiveItems, Item, Labels, Margin, Padding and Title use the same chart-first
            // order as Border.
            this.Container.InactiveItems.Chart = this.Container.Chart;
            configurator(new ChartLegendInactiveItemsSettingsBuilder<T>(this.Container.InactiveItems));

            return this;
        }

        /// <summary>
        /// Defines the appearance of the legend items.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Item(Action<ChartLegendItemSettingsBuilder<T>> configurator)
        {
            this.Container.Item.Chart = this.Container.Chart;
            configurator(new ChartLegendItemSettingsBuilder<T>(this.Container.Item));

            return this;
        }

        /// <summary>
        /// Defines the appearance of the item labels.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Labels(Action<ChartLegendLabelsSettingsBuilder<T>> configurator)
        {
            this.Container.Labels.Chart = this.Container.Chart;
            configurator(new ChartLegendLabelsSettingsBuilder<T>(this.Container.Labels));

            return this;
        }

        /// <summary>
        /// Defines the margin of the legend.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Margin(Action<ChartLegendMarginSettingsBuilder<T>> configurator)
        {
            this.Container.Margin.Chart = this.Container.Chart;
            configurator(new ChartLegendMarginSettingsBuilder<T>(this.Container.Margin));

            return this;
        }

        /// <summary>
        /// Moves the center of the legend along the X-axis.
        /// </summary>
        public ChartLegendSettingsBuilder<T> OffsetX(double value)
        {
            // OffsetX and OffsetY are stored as given; negative values are accepted and not
            // clamped.
            this.Container.OffsetX = value;

            return this;
        }

        /// <summary>
        /// Moves the center of the legend along the Y-axis.
        /// </summary>
        public ChartLegendSettingsBuilder<T> OffsetY(double value)
        {
            this.Container.OffsetY = value;

            return this;
        }

        /// <summary>
        /// Defines the padding of the legend.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Padding(Action<ChartLegendPaddingSettingsBuilder<T>> configurator)
        {
            this.Container.Padding.Chart = this.Container.Chart;
            configurator(new ChartLegendPaddingSettingsBuilder<T>(this.Container.Padding));

            return this;
        }

        /// <summary>
        /// Indicates whether the legend items should be rendered from bottom to top or from top to bottom.
        /// Depending on the legend position, legend items are rendered in the following order by default:
        /// For the left and top positions, they are rendered from top to bottom.
        /// For the right and bottom positions, they are rendered from bottom to top.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Reverse(bool value)
        {
            // Reverse(false) stores false explicitly. The parameterless overload below is
            // shorthand for Reverse(true).
            this.Container.Reverse = value;

            return this;
        }

        /// <summary>
        /// Indicates whether the legend items should be rendered from bottom to top or from top to bottom.
        /// Depending on the legend position, legend items are rendered in the following order by default:
        /// For the left and top positions, they are rendered from top to bottom.
        /// For the right and bottom positions, they are rendered from bottom to top.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Reverse()
        {
            this.Container.Reverse = true;

            return this;
        }

        /// <summary>
        /// Configures the spacing between the plot area and the legend.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Spacing(double value)
        {
            // Spacing is stored as given, with no range check.
            this.Container.Spacing = value;

            return this;
        }

        /// <summary>
        /// Defines the appearance of the legend title.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Title(Action<ChartLegendTitleSettingsBuilder<T>> configurator)
        {
            this.Container.Title.Chart = this.Container.Chart;
            configurator(new ChartLegendTitleSettingsBuilder<T>(this.Container.Title));

            return this;
        }

        /// <summary>
        /// Configures visibility of the legend.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Visible(bool value)
        {
            // Visible has no handler counterpart here, so setting it clears nothing else.
            this.Container.Visible = value;

            return this;
        }

        /// <summary>
        /// Configures the width of the legend.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>
        /// Configures the horizontal alignment of the legend when the legend position is top or bottom.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Align(ChartLegendAlign value)
        {
            // Align is stored regardless of Position; whether it applies for the left or right
            // positions is not decided here.
            this.Container.Align = value.ToString().ToLowerInvariant();

            return this;
        }

        /// <summary>
        /// Configures the orientation of the legend items.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Orientation(ChartLegendOrientation value)
        {
            // Orientation, Align and Position are independent setters, and none of them adjusts
            // the others.
            this.Container.Orientation = value;

            return this;
        }

        /// <summary>
        /// Configures the position of the legend relative to the chart’s plotArea.
        /// </summary>
        public ChartLegendSettingsBuilder<T> Position(ChartLegendPosition value)
        {
            // Changing Position does not reset a Reverse value set earlier.
            this.Container.Position = value;

            return this;
        }
    }
}
