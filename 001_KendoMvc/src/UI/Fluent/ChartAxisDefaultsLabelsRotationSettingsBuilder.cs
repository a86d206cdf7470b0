namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>Configures the rotation of the axis labels.</summary>
    public class ChartAxisDefaultsLabelsRotationSettingsBuilder<T>
        where T : class
    {
        public ChartAxisDefaultsLabelsRotationSettingsBuilder(ChartAxisDefaultsLabelsRotationSettings<T> container)
        {
            Container = container;
        }

        protected ChartAxisDefaultsLabelsRotationSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>The rotation angle of the labels.</summary>
        public ChartAxisDefaultsLabelsRotationSettingsBuilder<T> Angle(double value)
        {
            this.Container.Angle = value;

            return this;
        }

        /// <summary>The alignment of the rotated labels.</summary>
        public ChartAxisDefaultsLabelsRotationSettingsBuilder<T> Align(ChartAxisLabelRotationAlignment value)
        {
            this.Container.Align = value;

            return this;
        }
    }
}
