using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the client-side events configuration.
    /// </summary>
    public class RecurrenceEditorEventBuilder : EventBuilder
    {
        public RecurrenceEditorEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the <c>change</c> event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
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
        public RecurrenceEditorEventBuilder Change(Func<object, object> handler)
        {
            // This overload takes a delegate instead of a function name. Both Change overloads
            // register under the same "change" name; only the kind of handler differs.
            Handler("change", handler);
            return this;
        }

        /// <summary>
        /// Sets the <c>change</c> event handler.
        /// </summary>
        /// <param name="handler">The JavaScript function that will be invoked.</param>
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
        public RecurrenceEditorEventBuilder Change(string handler)
        {
            // Takes the name of a JavaScript function on the page, as in the example above, and
            // returns this for chaining.
            Handler("change", handler);
            return this;
        }
    }
}
