using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class TextAreaEventBuilder : EventBuilder
    {
        public TextAreaEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        /// <summary>
        /// Sets the change event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public TextAreaEventBuilder Change(string handler) 
        {
            // Registers the handler name under the lower-case event key "change".
            Handler("change", handler);

            return this;
        }
    }
}
