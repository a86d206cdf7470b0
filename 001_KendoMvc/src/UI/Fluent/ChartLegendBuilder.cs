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
            legend.LabelsColor = value;
            return this;
        }

        public ChartLegendBuilder<T> LabelsTemplate(string value)
        {
            legend.LabelsTemplate = value;
            return this;
        }

        public ChartLegendBuilder<T> Border(Action<ChartBorderBuilder> configurator)
        {
            configurator(new ChartBorderBuilder(legend.Border));
            return this;
        }

        public ChartLegendBuilder<T> Margin(int top, int right, int bottom, int left)
        {
            legend.Margin = new ChartSpacing { Top = top, Right = right, Bottom = bottom, Left = left };
            return this;
        }

        public ChartLegendBuilder<T> Padding(int padding)
        {
            legend.Padding = new ChartSpacing(padding);
            return this;
        }

        /// <summary>
        /// How the series of a focused legend item are outlined.
        /// </summary>
        public ChartLegendBuilder<T> FocusHighlight(Action<ChartLegendFocusHighlightSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendFocusHighlightSettingsBuilder<T>(legend.FocusHighlight));
            return this;
        }

        /// <summary>
        /// How the items of hidden series look.
        /// </summary>
        public ChartLegendBuilder<T> InactiveItems(Action<ChartLegendInactiveItemsSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendInactiveItemsSettingsBuilder<T>(legend.InactiveItems));
            return this;
        }

        /// <summary>
        /// How every legend item is drawn.
        /// </summary>
        public ChartLegendBuilder<T> Item(Action<ChartLegendItemSettingsBuilder<T>> configurator)
        {
            configurator(new ChartLegendItemSettingsBuilder<T>(legend.Item));
            return this;
        }
    }
}
