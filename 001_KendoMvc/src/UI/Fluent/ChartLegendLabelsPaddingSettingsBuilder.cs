namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the fluent API for configuring ChartLegendLabelsPaddingSettings.
    /// </summary>
    public class ChartLegendLabelsPaddingSettingsBuilder<T>
        where T : class
    {
        /// <summary>
        /// Initializes a new instance of the ChartLegendLabelsPaddingSettingsBuilder class.
        /// </summary>
        /// <param name="container">The settings object.</param>
        public ChartLegendLabelsPaddingSettingsBuilder(ChartLegendLabelsPaddingSettings<T> container)
        {
            // No null check is made; a null container fails on the first setter call.
            Container = container;
        }

        /// <summary>
        /// The settings instance which should be configured.
        /// </summary>
        protected ChartLegendLabelsPaddingSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the bottom padding of the item labels.
        /// </summary>
        public ChartLegendLabelsPaddingSettingsBuilder<T> Bottom(double value)
        {
            // Each side is independent. Setting one side leaves the other three as they were.
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>
        /// Configures the left padding of the item labels.
        /// </summary>
        public ChartLegendLabelsPaddingSettingsBuilder<T> Left(double value)
        {
            // Values are stored without a range check, so negative or NaN padding is accepted
            // here.
            this.Container.Left = value;

            return this;
        }

        /// <summary>
        /// Configures the right padding of the item labels.
        /// </summary>
        public ChartLegendLabelsPaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>
        /// Configures the top padding of the item labels.
        /// </summary>
        public ChartLegendLabelsPaddingSettingsBuilder<T> Top(double value)
        {
            // A repeated call for the same side overwrites the earlier value.
            this.Container.Top = value;

            return this;
        }
    }
}
