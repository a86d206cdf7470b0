/*
 * Fluent setup of an x axis line. Each method writes its value straight onto the container given
 * at construction and returns this, so calls chain and the last value for a field wins. The
 * container's Chart is set by the owning axis builder before this builder is created.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the line of a chart x axis.
    /// </summary>
    public class ChartXAxisLineSettingsBuilder<T> where T : class
    {
        public ChartXAxisLineSettingsBuilder(ChartXAxisLineSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisLineSettings<T> Container { get; private set; }

        public ChartXAxisLineSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisLineSettingsBuilder<T> DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartXAxisLineSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        /// <summary>
        /// Stored as a double without checks, so zero or a negative width is kept as given.
        /// </summary>
        public ChartXAxisLineSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
