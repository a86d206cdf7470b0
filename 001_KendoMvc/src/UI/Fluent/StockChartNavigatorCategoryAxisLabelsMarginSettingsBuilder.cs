/*
 * Sets the four margins of the navigator category axis labels. Each side is a separate setter that
 * writes one double and returns the builder, so sides that are not called keep their earlier
 * value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the margin of the navigator category axis labels.
    /// </summary>
    public class StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder(StockChartNavigatorCategoryAxisLabelsMarginSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The margin object is fixed by the constructor. Subclasses can read it but cannot replace
        /// it.
        /// </summary>
        protected StockChartNavigatorCategoryAxisLabelsMarginSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder<T> Bottom(double value)
        {
            // The value is stored without a range check, so negative or zero margins pass through.
            this.Container.Bottom = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsMarginSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
