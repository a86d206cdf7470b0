/*
 * Writes the colour, dash type and width of the border around an x-axis plot band label into the
 * given settings. Each call returns this builder, so the border options chain in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of a plot band label of a chart x axis.
    /// </summary>
    public class ChartXAxisPlotBandLabelBorderSettingsBuilder<T> where T : class
    {
        public ChartXAxisPlotBandLabelBorderSettingsBuilder(ChartXAxisPlotBandLabelBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisPlotBandLabelBorderSettings<T> Container { get; private set; }

        public ChartXAxisPlotBandLabelBorderSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisPlotBandLabelBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        /// <summary>
        /// Width accepts any double; a value of 0 is stored like any other width.
        /// </summary>
        public ChartXAxisPlotBandLabelBorderSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
