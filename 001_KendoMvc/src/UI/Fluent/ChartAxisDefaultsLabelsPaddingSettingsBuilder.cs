namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the padding of the axis labels.</summary>
    public class ChartAxisDefaultsLabelsPaddingSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsLabelsPaddingSettingsBuilder(ChartAxisDefaultsLabelsPaddingSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsLabelsPaddingSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The bottom padding in pixels.</summary>
        public ChartAxisDefaultsLabelsPaddingSettingsBuilder<T> Bottom(double value)
        {
            this.Container.Bottom = value;

            return this;
        }

        /// <summary>The left padding in pixels.</summary>
        public ChartAxisDefaultsLabelsPaddingSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;

            return this;
        }

        /// <summary>The right padding in pixels.</summary>
        public ChartAxisDefaultsLabelsPaddingSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;

            return this;
        }

        /// <summary>The top padding in pixels.</summary>
        public ChartAxisDefaultsLabelsPaddingSettingsBuilder<T> Top(double value)
        {
            this.Container.Top = value;

            return this;
        }
    }
}
