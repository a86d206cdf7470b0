/*
 * Wires client handlers for the Editor's change, execute, keydown, keyup, paste and select events.
 * Each method passes the fixed event name and the handler string to the inherited Handler method
 * on the Events dictionary from EditorBuilder.Events. It then returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the Editor widget.
    /// </summary>
    public class EditorEventBuilder : EventBuilder
    {
        public EditorEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public EditorEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }

        public EditorEventBuilder Execute(string handler)
        {
            Handler("execute", handler);
            return this;
        }

        public EditorEventBuilder Keydown(string handler)
        {
            // Keydown and Keyup use all-lowercase keys, unlike camel-case names such as dataBound
            // elsewhere. Keep the literals as written.
            Handler("keydown", handler);
            return this;
        }

        public EditorEventBuilder Keyup(string handler)
        {
            Handler("keyup", handler);
            return this;
        }

        public EditorEventBuilder Paste(string handler)
        {
            Handler("paste", handler);
            return this;
        }

        public EditorEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }
    }
}
