namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendTitlePaddingSettings.
    /// </summary>
    public class ChartLegendTitlePaddingSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendTitlePaddingSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendTitlePaddingSettingsBuilder(ChartLegendTitlePaddingSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendTitlePaddingSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the bottom padding of the legend title.
        /// </summary>
        public ChartLegendTitlePaddingSettingsBuilder<T> Bottom(double value)
        {
            // Each side is independent, and setting one side leaves the others unchanged.
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>
        /// Configures the left padding of the legend title.
        /// </summary>
        public ChartLegendTitlePaddingSettingsBuilder<T> Left(double value)
        {
            // No range check is made, so negative or NaN padding is stored as given.
            this.Container.Left = value;

            return this;
        }

        /// <summary>
        /// Configures the right padding of the legend title.
        /// </summary>
        public ChartLegendTitlePaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>
        /// Configures the top padding of the legend title.
        /// </summary>
        public ChartLegendTitlePaddingSettingsBuilder<T> Top(double value)
        {
            // A repeated call for the same side overwrites the earlier value.
            this.Container.Top = value;

            return this;
        }
    }
}
