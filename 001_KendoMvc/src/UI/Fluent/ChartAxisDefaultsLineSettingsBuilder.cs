namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the line of the axis defaults.</summary>
    public class ChartAxisDefaultsLineSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsLineSettingsBuilder(ChartAxisDefaultsLineSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsLineSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the line.</summary>
        public ChartAxisDefaultsLineSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The dash type of the line.</summary>
        public ChartAxisDefaultsLineSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        /// <summary>Whether the line is visible.</summary>
        public ChartAxisDefaultsLineSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>The width of the line in pixels.</summary>
        public ChartAxisDefaultsLineSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
