namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the legend of a chart.
    /// </summary>
    public class ChartLegendBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly ChartLegend<T> legend;

        public ChartLegendBuilder(ChartLegend<T> legend)
        {
            this.legend = legend;
        }

        public ChartLegendBuilder<T> Visible(bool value)
        {
            legend.Visible = value;
            return this;
        }

        public ChartLegendBuilder<T> Position(ChartLegendPosition value)
        {
            legend.Position = value;
            return this;
        }

        public ChartLegendBuilder<T> Orientation(ChartLegendOrientation value)
        {
            legend.Orientation = value;
            return this;
        }

        public ChartLegendBuilder<T> Align(ChartLegendAlign value)
        {
            legend.Align = value;
            return this;
        }

        public ChartLegendBuilder<T> Background(string value)
        {
            legend.Background = value;
            return this;
        }

        public ChartLegendBuilder<T> OffsetX(double value)
        {
            legend.OffsetX = value;
            return this;
        }

        public ChartLegendBuilder<T> OffsetY(double value)
        {
            legend.OffsetY = value;
            return this;
        }

        public ChartLegendBuilder<T> Reverse(bool value)
        {
            legend.Reverse = value;
            return this;
        }

        public ChartLegendBuilder<T> LabelsColor(string value)
        {
            legend.Labels.Color = value;
            return this;
        }

        public ChartLegendBuilder<T> LabelsTemplate(string value)
        {
            legend.Labels.Template = value;
            return this;
        }

        public ChartLegendBuilder<T> Border(Action<ChartBorderBuilder> configurator)
        {
            configurator(new ChartBorderBuilder(legend.Border));
            return this;
        }

        public ChartLegendBuilder<T> Margin(int top, int right, int bottom, int left)
        {
            legend.Margin.Top = top;
            legend.Margin.Right = right;
            legend.Margin.Bottom = bottom;
            legend.Margin.Left = left;
            return this;
        }

        public ChartLegendBuilder<T> Margin(Action<ChartLegendMarginSettingsBuilder<T>> configurator)
        {
            legend.Margin.Chart = legend.Chart;
            configurator(new ChartLegendMarginSettingsBuilder<T>(legend.Margin));
            return this;
        }

        public ChartLegendBuilder<T> Padding(int padding)
        {
            legend.Padding.Top = padding;
            legend.Padding.Right = padding;
            legend.Padding.Bottom = padding;
            legend.Padding.Left = padding;
            return this;
        }

        public ChartLegendBuilder<T> Padding(Action<ChartLegendPaddingSettingsBuilder<T>> configurator)
        {
            legend.Padding.Chart = legend.Chart;
            configurator(new ChartLegendPaddingSettingsBuilder<T>(legend.Padding));
            return this;
        }

        /// <summary>
        /// How the series of a focused legend item are outlined.
        /// </summary>
        public ChartLegendBuilder<T> FocusHighlight(Action<ChartLegendFocusHighlightSettingsBuilder<T>> configurator)
        {
            legend.FocusHighlight.Chart = legend.Chart;
            configurator(new ChartLegendFocusHighlightSettingsBuilder<T>(legend.FocusHighlight));
            return this;
        }

        /// <summary>
        /// How the items of hidden series look.
        /// </summary>
        public ChartLegendBuilder<T> InactiveItems(Action<ChartLegendInactiveItemsSettingsBuilder<T>> configurator)
        {
            legend.InactiveItems.Chart = legend.Chart;
            configurator(new ChartLegendInactiveItemsSettingsBuilder<T>(legend.InactiveItems));
            return this;
        }

        /// <summary>
        /// How every legend item is drawn.
        /// </summary>
        public ChartLegendBuilder<T> Item(Action<ChartLegendItemSettingsBuilder<T>> configurator)
        {
            legend.Item.Chart = legend.Chart;
            configurator(new ChartLegendItemSettingsBuilder<T>(legend.Item));
            return this;
        }

        /// <summary>
        /// The labels of the legend items: color, font, margin, padding and template.
        /// </summary>
        public ChartLegendBuilder<T> Labels(Action<ChartLegendLabelsSettingsBuilder<T>> configurator)
        {
            legend.Labels.Chart = legend.Chart;
            configurator(new ChartLegendLabelsSettingsBuilder<T>(legend.Labels));
            return this;
        }

        public ChartLegendBuilder<T> Title(Action<ChartLegendTitleSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendTitleSettingsBuilder<T>(legend.Title));
            return this;
        }
    }
}
