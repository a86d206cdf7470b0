/*
 * Writes the top, right, bottom and left margins of category axis range labels into the settings
 * object it wraps, and returns itself so that sides can be set in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the margin of the category axis range labels.
    /// </summary>
    public class ChartCategoryAxisRangeLabelsMarginSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisRangeLabelsMarginSettingsBuilder(ChartCategoryAxisRangeLabelsMarginSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; sides not set through this builder keep whatever the
        /// settings object already holds.
        /// </summary>
        protected ChartCategoryAxisRangeLabelsMarginSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Values are stored as given; no range check is made here.
        /// </summary>
        public ChartCategoryAxisRangeLabelsMarginSettingsBuilder<T> Bottom(double value)
        {
            this.Container.Bottom = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsMarginSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsMarginSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
