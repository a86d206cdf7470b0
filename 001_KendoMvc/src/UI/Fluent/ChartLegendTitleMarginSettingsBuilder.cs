namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendTitleMarginSettings.
    /// </summary>
    public class ChartLegendTitleMarginSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendTitleMarginSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendTitleMarginSettingsBuilder(ChartLegendTitleMarginSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendTitleMarginSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the bottom margin of the legend title.
        /// </summary>
        public ChartLegendTitleMarginSettingsBuilder<T> Bottom(double value)
        {
            // Each side is set on its own; sides that are never called keep the values the
            // settings already hold.
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>
        /// Configures the left margin of the legend title.
        /// </summary>
        public ChartLegendTitleMarginSettingsBuilder<T> Left(double value)
        {
            // Values are stored as given; negative or NaN margins are not rejected here.
            this.Container.Left = value;

            return this;
        }

        /// <summary>
        /// Configures the right margin of the legend title.
        /// </summary>
        public ChartLegendTitleMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>
        /// Configures the top margin of the legend title.
        /// </summary>
        public ChartLegendTitleMarginSettingsBuilder<T> Top(double value)
        {
            // Calling a side twice keeps only the last value.
            this.Container.Top = value;

            return this;
        }
    }
}
