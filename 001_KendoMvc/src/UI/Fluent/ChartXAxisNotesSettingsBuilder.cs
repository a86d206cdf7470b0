/*
 * Top level of the x-axis note configuration. It sets the note position and a client visual
 * handler, and opens the icon, label and line sub-builders through delegates. Each sub-builder
 * wraps a child settings object of this container, so the whole note tree is edited in place.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the notes of a chart x axis.
    /// </summary>
    public class ChartXAxisNotesSettingsBuilder<T> where T : class
    {
        public ChartXAxisNotesSettingsBuilder(ChartXAxisNotesSettings<T> container)
        {
            Container = container;
        }

        protected ChartXAxisNotesSettings<T> Container { get; private set; }

        public ChartXAxisNotesSettingsBuilder<T> Position(ChartNotePosition value)
        {
            Container.Position = value;
            return this;
        }

        /// <summary>
        /// Only the handler name is stored, wrapped in a new ClientHandlerDescriptor; a second call
        /// replaces the descriptor instead of adding to it.
        /// </summary>
        public ChartXAxisNotesSettingsBuilder<T> Visual(string handler)
        {
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Icon, Label and Line all copy Chart down first, so each child settings object shares the
        /// parent's chart before the delegate configures it.
        /// </summary>
        public ChartXAxisNotesSettingsBuilder<T> Icon(Action<ChartXAxisNotesIconSettingsBuilder<T>> configurator)
        {
            Container.Icon.Chart = Container.Chart;
            configurator(new ChartXAxisNotesIconSettingsBuilder<T>(Container.Icon));
            return this;
        }

        public ChartXAxisNotesSettingsBuilder<T> Label(Action<ChartXAxisNotesLabelSettingsBuilder<T>> configurator)
        {
            Container.Label.Chart = Container.Chart;
            configurator(new ChartXAxisNotesLabelSettingsBuilder<T>(Container.Label));
            return this;
        }

        public ChartXAxisNotesSettingsBuilder<T> Line(Action<ChartXAxisNotesLineSettingsBuilder<T>> configurator)
        {
            Container.Line.Chart = Container.Chart;
            configurator(new ChartXAxisNotesLineSettingsBuilder<T>(Container.Line));
            return this;
        }
    }
}
