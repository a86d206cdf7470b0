namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the major ticks of the axis defaults.</summary>
    public class ChartAxisDefaultsMajorTicksSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsMajorTicksSettingsBuilder(ChartAxisDefaultsMajorTicksSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsMajorTicksSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the major ticks.</summary>
        public ChartAxisDefaultsMajorTicksSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The length of the major ticks in pixels.</summary>
        public ChartAxisDefaultsMajorTicksSettingsBuilder<T> Size(double value)
        {
            this.Container.Size = value;

            return this;
        }

        /// <summary>Whether the major ticks are visible.</summary>
        public ChartAxisDefaultsMajorTicksSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>The width of the major ticks in pixels.</summary>
        public ChartAxisDefaultsMajorTicksSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>The step between the major ticks.</summary>
        public ChartAxisDefaultsMajorTicksSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        /// <summary>The number of major ticks to skip.</summary>
        public ChartAxisDefaultsMajorTicksSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
