namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendLabelsMarginSettings.
    /// </summary>
    public class ChartLegendLabelsMarginSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendLabelsMarginSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendLabelsMarginSettingsBuilder(ChartLegendLabelsMarginSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendLabelsMarginSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the bottom margin of the item labels.
        /// </summary>
        public ChartLegendLabelsMarginSettingsBuilder<T> Bottom(double value)
        {
            // Each side is set on its own. Sides never called keep whatever value the settings
            // already hold.
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>
        /// Configures the left margin of the item labels.
        /// </summary>
        public ChartLegendLabelsMarginSettingsBuilder<T> Left(double value)
        {
            // Values are stored as given; negative or NaN values are not rejected here.
            this.Container.Left = value;

            return this;
        }

        /// <summary>
        /// Configures the right margin of the item labels.
        /// </summary>
        public ChartLegendLabelsMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>
        /// Configures the top margin of the item labels.
        /// </summary>
        public ChartLegendLabelsMarginSettingsBuilder<T> Top(double value)
        {
            // Calling the same side twice keeps only the last value.
            this.Container.Top = value;

            return this;
        }
    }
}
