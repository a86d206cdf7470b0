namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the padding of the axis title.</summary>
    public class ChartAxisDefaultsTitlePaddingSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsTitlePaddingSettingsBuilder(ChartAxisDefaultsTitlePaddingSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsTitlePaddingSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The bottom padding in pixels.</summary>
        public ChartAxisDefaultsTitlePaddingSettingsBuilder<T> Bottom(double value)
        {
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>The left padding in pixels.</summary>
        public ChartAxisDefaultsTitlePaddingSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        /// <summary>The right padding in pixels.</summary>
        public ChartAxisDefaultsTitlePaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>The top padding in pixels.</summary>
        public ChartAxisDefaultsTitlePaddingSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
