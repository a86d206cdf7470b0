using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring <see cref="RecurrenceEditor" />.
    /// </summary>
    public class RecurrenceEditorBuilder : WidgetBuilderBase<RecurrenceEditor, RecurrenceEditorBuilder>
    {
        public RecurrenceEditorBuilder(RecurrenceEditor component)
            : base(component)
        {
        }

        /// <summary>
        /// Sets the start date
        /// </summary>
        /// <param name="start">Start date to be added</param>
        /// <returns></returns>
        public RecurrenceEditorBuilder Start(DateTime start)
        {
            Component.Start = start;

            return this;
        }

        /// <summary>
        /// Determines the first day of the week.
        /// </summary>
        /// <param name="firstWeekDay">First weekday to be added.</param>
        /// <returns></returns>
        public RecurrenceEditorBuilder FirstWeekDay(int firstWeekDay)
        {
            // Any int is stored as is. No range check is made here, so an out-of-range weekday is
            // not rejected.
            Component.FirstWeekDay = firstWeekDay;

            return this;
        }

        /// <summary>
        /// Sets the date timezone.
        /// </summary>
        /// <param name="timezone">Timezone to be added.</param>
        /// <returns></returns>
        public RecurrenceEditorBuilder Timezone(string timezone)
        {
            Component.Timezone = timezone;

            return this;
        }

        /// <summary>
        /// Sets the initial value.
        /// </summary>
        /// <param name="value">Value to be added.</param>
        /// <returns></returns>
        public RecurrenceEditorBuilder Value(string value)
        {
            // The value is stored as a raw string. It is not parsed or validated here.
            Component.Value = value;

            return this;
        }

        /// <summary>
        /// Configures the frequencies from which the end user can choose.
        /// </summary>
        /// <param name="addFrequencyAction">The action that configures the frequency.</param>
        /// <returns></returns>
        public RecurrenceEditorBuilder Frequency(Action<RecurrenceEditorFrequencyBuilder> addFrequencyAction)
        {
            // The builder wraps the editor itself, so each Add inside the action appends straight
            // to Component.Frequencies.
            var builder = new RecurrenceEditorFrequencyBuilder(Component);

            // The action runs once, before this method returns. A null action throws
            // NullReferenceException.
            addFrequencyAction(builder);

            return this;
        }
        
        /// <summary>
        /// Configures the frequencies from which the end user can choose.
        /// </summary>
        /// <param name="frequencies">Frequencies to be add.</param>
        /// <returns></returns>
        public RecurrenceEditorBuilder Frequency(IEnumerable<RecurrenceEditorFrequency> frequencies)
        {         
            // Appends to the frequencies already present, including ones added by the other
            // overload. Duplicates are kept, and a null sequence throws NullReferenceException.
            foreach (var frequency in frequencies)
            {
                Component.Frequencies.Add(frequency);
            }   
            
            return this;
        }

        /// <summary>
        /// Configure the messages of the Recurrence Editor widget.
        /// </summary>
        /// <param name="addViewAction">Messages to be added.</param>
        /// <returns></returns>
        public RecurrenceEditorBuilder Messages(Action<SchedulerRecurrenceEditorMessagesBuilder> addViewAction)
        {
            // The messages builder is handed Component.Messages, the editor's own messages object,
            // so its setters configure that object.
            var builder = new SchedulerRecurrenceEditorMessagesBuilder(Component.Messages);

            addViewAction(builder);

            return this;
        }

        /// <summary>
        /// Configures the client-side events.
        /// </summary>
        /// <param name="clientEventsAction">The JavaScript action that will be invoked.</param>
        /// <example>
        /// <code lang="CS">
        /// &lt;%: Html.Kendo().RecurrenceEditor()
        ///          .Name("recurrenceEditor")
        ///          .Events(events => events.Change("onChange")) %>
        ///
        /// &lt;script&gt;
        ///     function onChange(e) {
        ///         // Handle the change event
        ///     }
        /// &lt;/script&gt;
        /// </code>
        /// </example>
        public RecurrenceEditorBuilder Events(Action<RecurrenceEditorEventBuilder> clientEventsAction)
        {
            // Handlers are written into Component.Events. The action runs once before this method
            // returns, and a null action throws.
            var builder = new RecurrenceEditorEventBuilder(Component.Events);

            clientEventsAction(builder);

            return this;
        }
    }
}
