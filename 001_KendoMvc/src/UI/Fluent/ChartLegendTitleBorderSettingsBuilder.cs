namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendTitleBorderSettings.
    /// </summary>
    public class ChartLegendTitleBorderSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendTitleBorderSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendTitleBorderSettingsBuilder(ChartLegendTitleBorderSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendTitleBorderSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the color of the border around the title.
        /// </summary>
        public ChartLegendTitleBorderSettingsBuilder<T> Color(string value)
        {
            // Color is stored as a plain string without validation.
            this.Container.Color = value;

            return this;
        }

        /// <summary>
        /// Configures the dash style of the border around the title.
        /// </summary>
        public ChartLegendTitleBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            // DashType accepts any enum value, including one cast from an out-of-range number.
            this.Container.DashType = value;

            return this;
        }

        /// <summary>
        /// Configures the width of the border around the title.
        /// </summary>
        public ChartLegendTitleBorderSettingsBuilder<T> Width(double value)
        {
            // Width is stored as given; negative or NaN widths are not rejected here.
            this.Container.Width = value;

            return this;
        }
    }
}
