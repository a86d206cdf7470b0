namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the margin of the axis title.</summary>
    public class ChartAxisDefaultsTitleMarginSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsTitleMarginSettingsBuilder(ChartAxisDefaultsTitleMarginSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsTitleMarginSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The bottom margin in pixels.</summary>
        public ChartAxisDefaultsTitleMarginSettingsBuilder<T> Bottom(double value)
        {
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>The left margin in pixels.</summary>
        public ChartAxisDefaultsTitleMarginSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        /// <summary>The right margin in pixels.</summary>
        public ChartAxisDefaultsTitleMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>The top margin in pixels.</summary>
        public ChartAxisDefaultsTitleMarginSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
