/*
 * Assigns color, dash type and width for the border of category axis range labels onto the
 * settings object it wraps, and returns itself for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the category axis range labels.
    /// </summary>
    public class ChartCategoryAxisRangeLabelsBorderSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisRangeLabelsBorderSettingsBuilder(ChartCategoryAxisRangeLabelsBorderSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; the range labels builder copies its Chart reference onto
        /// this object before creating the builder.
        /// </summary>
        protected ChartCategoryAxisRangeLabelsBorderSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisRangeLabelsBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public ChartCategoryAxisRangeLabelsBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
