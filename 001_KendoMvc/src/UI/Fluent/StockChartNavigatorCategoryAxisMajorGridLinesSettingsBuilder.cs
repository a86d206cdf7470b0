/*
 * Sets the major grid lines of the navigator category axis. There are four style setters and two
 * spacing setters, Step and Skip. Each writes one field onto the shared settings object and
 * returns the builder, so the fields are independent and can be set in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the major grid lines of the navigator category axis.
    /// </summary>
    public class StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder(StockChartNavigatorCategoryAxisMajorGridLinesSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The grid line settings object, set once by the constructor and readable from subclasses.
        /// </summary>
        protected StockChartNavigatorCategoryAxisMajorGridLinesSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>
        /// Step is stored as a double without validation, so fractional, zero or negative values
        /// are kept as given.
        /// </summary>
        public StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        /// <summary>
        /// Skip is stored the same way as Step, as an unchecked double that is independent of Step.
        /// </summary>
        public StockChartNavigatorCategoryAxisMajorGridLinesSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
