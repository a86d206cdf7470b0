/*
 * Writes color, dash type and width for the chart legend border into the settings object it wraps,
 * and returns itself so that calls can be chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the chart legend.
    /// </summary>
    public class ChartLegendBorderSettingsBuilder<T>
        where T : class
    {
        public ChartLegendBorderSettingsBuilder(ChartLegendBorderSettings<T> container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once by the constructor; every setter changes this shared object, so the legend that
        /// owns it sees each change.
        /// </summary>
        protected ChartLegendBorderSettings<T> Container
        {
            get;
            private set;
        }

        public ChartLegendBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartLegendBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        public ChartLegendBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
