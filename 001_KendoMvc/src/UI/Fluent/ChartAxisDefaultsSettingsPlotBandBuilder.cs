namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures one plot band of the axis defaults.</summary>
    public class ChartAxisDefaultsSettingsPlotBandBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsSettingsPlotBandBuilder(ChartAxisDefaultsSettingsPlotBand<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsSettingsPlotBand<T> Container
        {
            get;
            private set;
        }

        /// <summary>The color of the plot band.</summary>
        public ChartAxisDefaultsSettingsPlotBandBuilder<T> Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        /// <summary>The start of the plot band.</summary>
        public ChartAxisDefaultsSettingsPlotBandBuilder<T> From(double value)
        {
            this.Container.From = value;

            return this;
        }

        /// <summary>The opacity of the plot band.</summary>
        public ChartAxisDefaultsSettingsPlotBandBuilder<T> Opacity(double value)
        {
            this.Container.Opacity = value;

            return this;
        }

        /// <summary>The end of the plot band.</summary>
        public ChartAxisDefaultsSettingsPlotBandBuilder<T> To(double value)
        {
            this.Container.To = value;

            return this;
        }
    }
}
