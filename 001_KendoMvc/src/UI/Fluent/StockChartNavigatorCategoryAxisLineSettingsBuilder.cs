/*
 * Sets the line drawn along the navigator category axis: its color, dash style, visibility and
 * width. Each setter writes one field onto the shared settings object and returns the builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the line of the navigator category axis.
    /// </summary>
    public class StockChartNavigatorCategoryAxisLineSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisLineSettingsBuilder(StockChartNavigatorCategoryAxisLineSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The line settings object, fixed by the constructor and readable from subclasses.
        /// </summary>
        protected StockChartNavigatorCategoryAxisLineSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisLineSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Takes a ChartDashType enum value, not a string, unlike Color.
        /// </summary>
        public StockChartNavigatorCategoryAxisLineSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLineSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>
        /// The width is stored unchecked, so zero or negative values pass through.
        /// </summary>
        public StockChartNavigatorCategoryAxisLineSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
