namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendItemLineSettings.
    /// </summary>
    public class ChartLegendItemLineSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendItemLineSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendItemLineSettingsBuilder(ChartLegendItemLineSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendItemLineSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the line. Could be defined in HEX, HTML, or RGB format.
        /// </summary>
        public ChartLegendItemLineSettingsBuilder<T> Color(string value)
        {
            // Color is stored as given; it is not checked against the HEX, HTML or RGB formats.
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Configures the dash style of the line.
        /// </summary>
        public ChartLegendItemLineSettingsBuilder<T> DashType(ChartDashType value)
        {
            // DashType is an enum, but a value cast from an out-of-range number is stored as well.
            this.Container.DashType = value;

            return this;
        }

        /// <summary>
        /// Configures the opacity of the line.
        /// </summary>
        public ChartLegendItemLineSettingsBuilder<T> Opacity(double value)
        {
            // Opacity takes any double; no range check is made here.
            this.Container.Opacity = value;

            return this;
        }
    }
}
