/*
 * Sets the four padding sides of an x-axis plot band label; each method assigns one side of the
 * container and returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the padding of a plot band label of a chart x axis.
    /// </summary>
    public class ChartXAxisPlotBandLabelPaddingSettingsBuilder<T> where T : class
    {
        public ChartXAxisPlotBandLabelPaddingSettingsBuilder(ChartXAxisPlotBandLabelPaddingSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisPlotBandLabelPaddingSettings<T> Container { get; private set; }

        /// <summary>
        /// Each side is stored separately, so Bottom(4).Right(8) changes only those two. The values
        /// are plain doubles with no range check, and negative numbers are kept as given.
        /// </summary>
        public ChartXAxisPlotBandLabelPaddingSettingsBuilder<T> Bottom(double value)
        {
            Container.Bottom = value;
            return this;
        }

        public ChartXAxisPlotBandLabelPaddingSettingsBuilder<T> Left(double value)
        {
            Container.Left = value;
            return this;
        }

        public ChartXAxisPlotBandLabelPaddingSettingsBuilder<T> Right(double value)
        {
            Container.Right = value;
            return this;
        }

        public ChartXAxisPlotBandLabelPaddingSettingsBuilder<T> Top(double value)
        {
            Container.Top = value;
            return this;
        }
    }
}
