namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the margin of the axis labels.</summary>
    public class ChartAxisDefaultsLabelsMarginSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsLabelsMarginSettingsBuilder(ChartAxisDefaultsLabelsMarginSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsLabelsMarginSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The bottom margin in pixels.</summary>
        public ChartAxisDefaultsLabelsMarginSettingsBuilder<T> Bottom(double value)
        {
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>The left margin in pixels.</summary>
        public ChartAxisDefaultsLabelsMarginSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        /// <summary>The right margin in pixels.</summary>
        public ChartAxisDefaultsLabelsMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>The top margin in pixels.</summary>
        public ChartAxisDefaultsLabelsMarginSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
