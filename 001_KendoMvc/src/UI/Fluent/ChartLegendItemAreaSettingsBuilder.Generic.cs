namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendItemAreaSettings.
    /// </summary>
    public class ChartLegendItemAreaSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendItemAreaSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendItemAreaSettingsBuilder(ChartLegendItemAreaSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendItemAreaSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the area, displayed in the legend item.
        /// </summary>
        public ChartLegendItemAreaSettingsBuilder<T> Background(string value)
        {
            // Background is stored as a plain string and is not checked to be a valid color.
            this.Container.Background = value;

            return this;
        }

        /// <summary>
        /// Configures the opacity of the area, displayed in the legend item.
        /// </summary>
        public ChartLegendItemAreaSettingsBuilder<T> Opacity(double value)
        {
            // Opacity is stored as given, with no range check here.
            this.Container.Opacity = value;

            return this;
        }
    }
}
