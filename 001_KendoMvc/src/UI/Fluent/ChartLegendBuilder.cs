namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the legend of a chart.
    /// </summary>
    public class ChartLegendBuilder : IHideObjectMembers
    {
        private readonly ChartLegend legend;

        public ChartLegendBuilder(ChartLegend legend)
        {
            this.legend = legend;
        }

        public ChartLegendBuilder Visible(bool value)
        {
            legend.Visible = value;
            return this;
        }

        public ChartLegendBuilder Position(ChartLegendPosition value)
        {
            legend.Position = value;
            return this;
        }

        public ChartLegendBuilder Orientation(ChartLegendOrientation value)
        {
            legend.Orientation = value;
            return this;
        }

        public ChartLegendBuilder Align(ChartLegendAlign value)
        {
            legend.Align = value;
            return this;
        }

        public ChartLegendBuilder Background(string value)
        {
            legend.Background = value;
            return this;
        }

        public ChartLegendBuilder OffsetX(double value)
        {
            legend.OffsetX = value;
            return this;
        }

        public ChartLegendBuilder OffsetY(double value)
        {
            legend.OffsetY = value;
            return this;
        }

        public ChartLegendBuilder Reverse(bool value)
        {
            legend.Reverse = value;
            return this;
        }

        public ChartLegendBuilder LabelsColor(string value)
        {
            legend.LabelsColor = value;
            return this;
        }

        public ChartLegendBuilder LabelsTemplate(string value)
        {
            legend.LabelsTemplate = value;
            return this;
        }

        public ChartLegendBuilder Border(Action<ChartBorderBuilder> configurator)
        {
            configurator(new ChartBorderBuilder(legend.Border));
            return this;
        }

        public ChartLegendBuilder Margin(int top, int right, int bottom, int left)
        {
            legend.Margin = new ChartSpacing { Top = top, Right = right, Bottom = bottom, Left = left };
            return this;
        }

        public ChartLegendBuilder Padding(int padding)
        {
            legend.Padding = new ChartSpacing(padding);
            return this;
        }
    }
}
