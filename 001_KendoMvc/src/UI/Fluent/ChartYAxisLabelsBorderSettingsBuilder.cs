/*
 * Sets the border of the labels on a chart y axis. Each method writes one value into the settings
 * object passed to the constructor and returns the same builder, so calls can be chained. Calling
 * the same method again overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the labels of a chart y axis.
    /// </summary>
    public class ChartYAxisLabelsBorderSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// There is no null check here, so a null container only fails when the first setter runs.
        /// </summary>
        public ChartYAxisLabelsBorderSettingsBuilder(ChartYAxisLabelsBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartYAxisLabelsBorderSettings<T> Container { get; private set; }

        public ChartYAxisLabelsBorderSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartYAxisLabelsBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartYAxisLabelsBorderSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
