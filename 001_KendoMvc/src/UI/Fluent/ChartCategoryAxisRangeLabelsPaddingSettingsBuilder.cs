/*
 * Sets the inner padding on each of the four sides of category axis range labels in the settings
 * object it wraps; each setter returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the padding of the category axis range labels.
    /// </summary>
    public class ChartCategoryAxisRangeLabelsPaddingSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisRangeLabelsPaddingSettingsBuilder(ChartCategoryAxisRangeLabelsPaddingSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; the range labels builder copies its Chart onto this object
        /// before wrapping it, and sides left unset keep their current value.
        /// </summary>
        protected ChartCategoryAxisRangeLabelsPaddingSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Stored as given, with no check on sign or range here.
        /// </summary>
        public ChartCategoryAxisRangeLabelsPaddingSettingsBuilder<T> Bottom(double value)
        {
            this.Container.Bottom = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsPaddingSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsPaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsPaddingSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
