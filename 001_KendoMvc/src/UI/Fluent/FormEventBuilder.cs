namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    /// <summary>
    /// Represents the fluent API for configuring Form events.
    /// </summary>
    public class FormEventBuilder : EventBuilder
    {
         /// <summary>
        /// Initializes a new instance of the <see cref="FormEventBuilder"/> class.
        /// </summary>
        /// <param name="events">The events to which new event handlers will be added.</param>
        public FormEventBuilder(IDictionary<string, object> events) : base(events)
        {

        }

        /// <summary>
        /// Sets the event handler for the "validate" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FormEventBuilder Validate(string handler)
        {
            // Keys are client-side event names and are case-sensitive. They must stay exactly as
            // written even if a method is renamed.
            Handler("validate", handler);
            return this;
        }

        /// <summary>
        /// Sets the event handler for the "validateField" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FormEventBuilder ValidateField(string handler)
        {
            // This key is camelCase ("validateField"), so the capital F is required.
            Handler("validateField", handler);
            return this;
        }
        /// <summary>
        /// Sets the event handler for the "change" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FormEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
        /// <summary>
        /// Sets the event handler for the "submit" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FormEventBuilder Submit(string handler)
        {
            // Each call passes only one event name and handler to Handler. Chaining Submit and
            // Clear registers both.
            Handler("submit", handler);
            return this;
        }
        /// <summary>
        /// Sets the event handler for the "clear" event.
        /// </summary>
        /// <param name="handler">The event handler.</param>
        public FormEventBuilder Clear(string handler)
        {
            Handler("clear", handler);
            return this;
        }
    }
}
