/*
 * Sets the minor grid lines of the navigator category axis. There are four style setters plus Step
 * and Skip. Each writes one field onto the shared settings object and returns the builder, so
 * fields that are not called keep their previous values.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the minor grid lines of the navigator category axis.
    /// </summary>
    public class StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder(StockChartNavigatorCategoryAxisMinorGridLinesSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The minor grid line settings object. The constructor sets it, and it is readable from
        /// subclasses.
        /// </summary>
        protected StockChartNavigatorCategoryAxisMinorGridLinesSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// The style is chosen from the ChartDashType enum rather than given as free text.
        /// </summary>
        public StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>
        /// Step is stored as an unchecked double, so fractional or non-positive values are kept.
        /// </summary>
        public StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        /// <summary>
        /// Skip is stored independently of Step, also as an unchecked double.
        /// </summary>
        public StockChartNavigatorCategoryAxisMinorGridLinesSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
