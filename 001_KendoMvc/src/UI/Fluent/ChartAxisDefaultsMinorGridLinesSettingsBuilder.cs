namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the minor grid lines of the axis defaults.</summary>
    public class ChartAxisDefaultsMinorGridLinesSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsMinorGridLinesSettingsBuilder(ChartAxisDefaultsMinorGridLinesSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsMinorGridLinesSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the minor grid lines.</summary>
        public ChartAxisDefaultsMinorGridLinesSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The dash type of the minor grid lines.</summary>
        public ChartAxisDefaultsMinorGridLinesSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        /// <summary>Whether the minor grid lines are visible.</summary>
        public ChartAxisDefaultsMinorGridLinesSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>The width of the minor grid lines in pixels.</summary>
        public ChartAxisDefaultsMinorGridLinesSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>The step between the minor grid lines.</summary>
        public ChartAxisDefaultsMinorGridLinesSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        /// <summary>The number of minor grid lines to skip.</summary>
        public ChartAxisDefaultsMinorGridLinesSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
