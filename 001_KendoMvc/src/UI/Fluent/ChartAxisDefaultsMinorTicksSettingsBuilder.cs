namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the minor ticks of the axis defaults.</summary>
    public class ChartAxisDefaultsMinorTicksSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsMinorTicksSettingsBuilder(ChartAxisDefaultsMinorTicksSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsMinorTicksSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the minor ticks.</summary>
        public ChartAxisDefaultsMinorTicksSettingsBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The length of the minor ticks in pixels.</summary>
        public ChartAxisDefaultsMinorTicksSettingsBuilder<T> Size(double value)
        {
            this.Container.Size = value;

            return this;
        }

        /// <summary>Whether the minor ticks are visible.</summary>
        public ChartAxisDefaultsMinorTicksSettingsBuilder<T> Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }

        /// <summary>The width of the minor ticks in pixels.</summary>
        public ChartAxisDefaultsMinorTicksSettingsBuilder<T> Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        /// <summary>The step between the minor ticks.</summary>
        public ChartAxisDefaultsMinorTicksSettingsBuilder<T> Step(double value)
        {
            this.Container.Step = value;

            return this;
        }

        /// <summary>The number of minor ticks to skip.</summary>
        public ChartAxisDefaultsMinorTicksSettingsBuilder<T> Skip(double value)
        {
            this.Container.Skip = value;

            return this;
        }
    }
}
