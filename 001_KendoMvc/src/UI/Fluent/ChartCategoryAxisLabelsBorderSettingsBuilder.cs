/*
 * Writes color, dash type and width for the border of category axis labels into the settings
 * object it wraps, and returns itself so that calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the category axis labels.
    /// </summary>
    public class ChartCategoryAxisLabelsBorderSettingsBuilder<T>
        where T : class
    {
        public ChartCategoryAxisLabelsBorderSettingsBuilder(ChartCategoryAxisLabelsBorderSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once by the constructor; the axis builder's LabelsBorder method has already copied
        /// the axis Chart onto this object before wrapping it.
        /// </summary>
        protected ChartCategoryAxisLabelsBorderSettings<T> Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisLabelsBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisLabelsBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public ChartCategoryAxisLabelsBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
