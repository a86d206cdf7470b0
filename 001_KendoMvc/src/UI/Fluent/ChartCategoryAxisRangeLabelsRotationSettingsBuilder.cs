/*
 * Sets the alignment and angle used to rotate category axis range labels on the settings object it
 * wraps, and returns itself for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the rotation of the category axis range labels.
    /// </summary>
    public class ChartCategoryAxisRangeLabelsRotationSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisRangeLabelsRotationSettingsBuilder(ChartCategoryAxisRangeLabelsRotationSettings<T> container)
        {
            Container = container;
        }

        protected ChartCategoryAxisRangeLabelsRotationSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisRangeLabelsRotationSettingsBuilder<T> Align(string value)
        {
            this.Container.Align = value;

            return this;
        }

        /// <summary>
        /// The angle is stored as given; no range check or unit conversion happens here.
        /// </summary>
        public ChartCategoryAxisRangeLabelsRotationSettingsBuilder<T> Angle(double value)
        {
            this.Container.Angle = value;

            return this;
        }
    }
}
