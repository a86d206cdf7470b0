namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the major grid lines of the axis defaults.</summary>
    public class ChartAxisDefaultsMajorGridLinesSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsMajorGridLinesSettingsBuilder(ChartAxisDefaultsMajorGridLinesSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsMajorGridLinesSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the major grid lines.</summary>
        public ChartAxisDefaultsMajorGridLinesSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The dash type of the major grid lines.</summary>
        public ChartAxisDefaultsMajorGridLinesSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        /// <summary>Whether the major grid lines are visible.</summary>
        public ChartAxisDefaultsMajorGridLinesSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>The width of the major grid lines in pixels.</summary>
        public ChartAxisDefaultsMajorGridLinesSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>The step between the major grid lines.</summary>
        public ChartAxisDefaultsMajorGridLinesSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        /// <summary>The number of major grid lines to skip.</summary>
        public ChartAxisDefaultsMajorGridLinesSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
