/*
 * Fills the label settings of x-axis notes. Text appearance, template sources, rotation, format
 * and position are copied one by one into the container, while Border passes a nested border
 * builder to a delegate. Each method returns this builder, so a label can be set up in one chained
 * expression.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the label of the notes of a chart x axis.
    /// </summary>
    public class ChartXAxisNotesLabelSettingsBuilder<T> where T : class
    {
        public ChartXAxisNotesLabelSettingsBuilder(ChartXAxisNotesLabelSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisNotesLabelSettings<T> Container { get; private set; }

        public ChartXAxisNotesLabelSettingsBuilder<T> Background(string value)
        {
            Container.Background = value;
            return this;
        }

        public ChartXAxisNotesLabelSettingsBuilder<T> Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartXAxisNotesLabelSettingsBuilder<T> Font(string value)
        {
            Container.Font = value;
            return this;
        }

        /// <summary>
        /// Template, TemplateId and TemplateHandler write to three separate properties; setting one
        /// does not clear the others, so all three can hold values at the same time.
        /// </summary>
        public ChartXAxisNotesLabelSettingsBuilder<T> Template(string value)
        {
            Container.Template = value;
            return this;
        }

        public ChartXAxisNotesLabelSettingsBuilder<T> TemplateId(string value)
        {
            Container.TemplateId = value;
            return this;
        }

        public ChartXAxisNotesLabelSettingsBuilder<T> TemplateHandler(string value)
        {
            Container.TemplateHandler = value;
            return this;
        }

        public ChartXAxisNotesLabelSettingsBuilder<T> Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }

        /// <summary>
        /// Rotation is stored as passed, with no range check; for example 450 stays 450 rather than
        /// being reduced to 90.
        /// </summary>
        public ChartXAxisNotesLabelSettingsBuilder<T> Rotation(double value)
        {
            Container.Rotation = value;
            return this;
        }

        public ChartXAxisNotesLabelSettingsBuilder<T> Format(string value)
        {
            Container.Format = value;
            return this;
        }

        public ChartXAxisNotesLabelSettingsBuilder<T> Position(ChartNoteLabelPosition value)
        {
            Container.Position = value;
            return this;
        }

        /// <summary>
        /// Chart is copied into the border settings first so that the nested builder's container
        /// refers to the same chart as this label.
        /// </summary>
        public ChartXAxisNotesLabelSettingsBuilder<T> Border(Action<ChartXAxisNotesLabelBorderSettingsBuilder<T>> configurator)
        {
            Container.Border.Chart = Container.Chart;
            configurator(new ChartXAxisNotesLabelBorderSettingsBuilder<T>(Container.Border));
            return this;
        }
    }
}
