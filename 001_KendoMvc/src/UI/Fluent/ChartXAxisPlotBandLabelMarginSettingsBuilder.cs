/*
 * Sets the four margin sides of an x-axis plot band label, each method writing one side of the
 * container and returning this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the margin of a plot band label of a chart x axis.
    /// </summary>
    public class ChartXAxisPlotBandLabelMarginSettingsBuilder<T> where T : class
    {
        public ChartXAxisPlotBandLabelMarginSettingsBuilder(ChartXAxisPlotBandLabelMarginSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisPlotBandLabelMarginSettings<T> Container { get; private set; }

        /// <summary>
        /// Sides are independent: Top(5).Left(10) sets those two and leaves Bottom and Right at
        /// whatever the container already held, so a uniform margin needs all four calls.
        /// </summary>
        public ChartXAxisPlotBandLabelMarginSettingsBuilder<T> Bottom(double value)
        {
            Container.Bottom = value;
            return this;
        }

        public ChartXAxisPlotBandLabelMarginSettingsBuilder<T> Left(double value)
        {
            Container.Left = value;
            return this;
        }

        public ChartXAxisPlotBandLabelMarginSettingsBuilder<T> Right(double value)
        {
            Container.Right = value;
            return this;
        }

        public ChartXAxisPlotBandLabelMarginSettingsBuilder<T> Top(double value)
        {
            Container.Top = value;
            return this;
        }
    }
}
