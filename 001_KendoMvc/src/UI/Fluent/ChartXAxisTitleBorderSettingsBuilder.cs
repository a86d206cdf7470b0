/*
 * Writes the colour, dash type and width of the x-axis title border into the container and returns
 * this builder after each assignment, so the calls can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the title of a chart x axis.
    /// </summary>
    public class ChartXAxisTitleBorderSettingsBuilder<T> where T : class
    {
        public ChartXAxisTitleBorderSettingsBuilder(ChartXAxisTitleBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisTitleBorderSettings<T> Container { get; private set; }

        public ChartXAxisTitleBorderSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        /// <summary>
        /// Only the last DashType call takes effect, since each call overwrites the stored value.
        /// </summary>
        public ChartXAxisTitleBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartXAxisTitleBorderSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
