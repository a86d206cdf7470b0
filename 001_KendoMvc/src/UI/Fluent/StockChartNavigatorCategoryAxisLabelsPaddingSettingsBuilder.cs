/*
 * Sets the four paddings of the navigator category axis labels. Each side is written separately
 * onto the padding object and the builder is returned, so only the sides that are called change.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the padding of the navigator category axis labels.
    /// </summary>
    public class StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder<T>
        where T : class
    {
        public StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder(StockChartNavigatorCategoryAxisLabelsPaddingSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// The padding object comes in through the constructor and stays fixed. Subclasses can read
        /// it but not replace it.
        /// </summary>
        protected StockChartNavigatorCategoryAxisLabelsPaddingSettings<T> Container
        {
            get;
            private set;
        }

        public StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder<T> Bottom(double value)
        {
            // Stored as given, with no check for negative values or for NaN.
            this.Container.Bottom = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        public StockChartNavigatorCategoryAxisLabelsPaddingSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
