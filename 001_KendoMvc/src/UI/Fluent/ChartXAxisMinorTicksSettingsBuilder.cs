/*
 * Writes minor-tick options of an x axis straight into the settings object handed to the
 * constructor, one property per method. Every method returns the same builder, so calls chain, and
 * a later call to the same method overwrites the earlier value.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the minor ticks of a chart x axis.
    /// </summary>
    public class ChartXAxisMinorTicksSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Stores the container itself, so each setter changes the caller's settings object at once
        /// and the caller sees every change.
        /// </summary>
        public ChartXAxisMinorTicksSettingsBuilder(ChartXAxisMinorTicksSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisMinorTicksSettings<T> Container { get; private set; }

        public ChartXAxisMinorTicksSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisMinorTicksSettingsBuilder<T> Size(double value)
        {
            Container.Size = value;
            return this;
        }

        public ChartXAxisMinorTicksSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        public ChartXAxisMinorTicksSettingsBuilder<T> Width(double value)
        {
            Container.Width = value;
            return this;
        }

        public ChartXAxisMinorTicksSettingsBuilder<T> Step(double value)
        {
            Container.Step = value;
            return this;
        }

        public ChartXAxisMinorTicksSettingsBuilder<T> Skip(double value)
        {
            Container.Skip = value;
            return this;
        }
    }
}
