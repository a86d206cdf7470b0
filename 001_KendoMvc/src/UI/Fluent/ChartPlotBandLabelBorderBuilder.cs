namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Edits the given plot band label border in place; each setter returns the builder for
    /// chaining.
    /// </summary>
    public class ChartPlotBandLabelBorderBuilder
    {
        public ChartPlotBandLabelBorderBuilder(ChartPlotBandLabelBorder container)
        {
            Container = container;
        }

        protected ChartPlotBandLabelBorder Container { get; private set; }

        /// <summary>
        /// The color of the border.
        /// </summary>
        public ChartPlotBandLabelBorderBuilder Color(string value)
        {
            Container.Color = value;

            return this;
        }

        /// <summary>
        /// The dash type of the border, e.g. "solid", "dot" or "dash".
        /// </summary>
        public ChartPlotBandLabelBorderBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }

        /// <summary>
        /// The width in pixels of the border.
        /// </summary>
        public ChartPlotBandLabelBorderBuilder Width(double value)
        {
            // Width is a double here, unlike the int widths taken by the pane border overloads.
            Container.Width = value;

            return this;
        }
    }
}
