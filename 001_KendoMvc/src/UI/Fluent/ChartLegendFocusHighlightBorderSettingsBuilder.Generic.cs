namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendFocusHighlightBorderSettings.
    /// </summary>
    public class ChartLegendFocusHighlightBorderSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendFocusHighlightBorderSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendFocusHighlightBorderSettingsBuilder(ChartLegendFocusHighlightBorderSettings<T> container)
        {
            // No null check is made here; a null container only fails later, when a setter
            // dereferences it.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendFocusHighlightBorderSettings<T> Container
        {
            // Subclasses can read the container, but only the constructor assigns it, so a builder
            // never switches to another settings object.
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the border. Could be defined in HEX, HTML, or RGB format.
        /// </summary>
        public ChartLegendFocusHighlightBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Configures the dash style of the box border.
        /// </summary>
        public ChartLegendFocusHighlightBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        /// <summary>
        /// Configures the width of the box border.
        /// </summary>
        public ChartLegendFocusHighlightBorderSettingsBuilder<T> Width(double value)
        {
            // Width and Opacity take any double, including negative or NaN values; no range check
            // is made here.
            this.Container.Width = value;

            return this;
        }

        /// <summary>
        /// Configures the opacity of the border.
        /// </summary>
        public ChartLegendFocusHighlightBorderSettingsBuilder<T> Opacity(double value)
        {
            this.Container.Opacity = value;

            return this;
        }
    }
}
