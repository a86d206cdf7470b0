/*
 * Fluent setup of an x axis's major ticks. Each method writes its value unchecked onto the
 * container given at construction and returns this, so calls chain and the last call for a field
 * wins. The owning axis builder sets the container's Chart before this builder receives it.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the major ticks of a chart x axis.
    /// </summary>
    public class ChartXAxisMajorTicksSettingsBuilder<T> where T : class
    {
        public ChartXAxisMajorTicksSettingsBuilder(ChartXAxisMajorTicksSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisMajorTicksSettings<T> Container { get; private set; }

        public ChartXAxisMajorTicksSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        /// <summary>
        /// Size and Width are separate doubles stored as given; neither is checked against the
        /// other or for being positive.
        /// </summary>
        public ChartXAxisMajorTicksSettingsBuilder<T> Size(double value)
        {
            Container.Size = value;
            return this;
        }

        public ChartXAxisMajorTicksSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        public ChartXAxisMajorTicksSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }

        /// <summary>
        /// Step and Skip are stored independently as doubles with no range or relation checked
        /// here, so fractional or negative values are kept.
        /// </summary>
        public ChartXAxisMajorTicksSettingsBuilder<T> Step(double value)
        {
            Container.Step = value;
            return this;
        }

        public ChartXAxisMajorTicksSettingsBuilder<T> Skip(double value)
        {
            Container.Skip = value;
            return this;
        }
    }
}
