namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the border of the axis title.</summary>
    public class ChartAxisDefaultsTitleBorderSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsTitleBorderSettingsBuilder(ChartAxisDefaultsTitleBorderSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsTitleBorderSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the border.</summary>
        public ChartAxisDefaultsTitleBorderSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The dash type of the border.</summary>
        public ChartAxisDefaultsTitleBorderSettingsBuilder<T> DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }

        /// <summary>The width of the border in pixels.</summary>
        public ChartAxisDefaultsTitleBorderSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }
    }
}
