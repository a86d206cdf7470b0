using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent 
{
    public class TextBoxEventBuilder : EventBuilder 
    {
        public TextBoxEventBuilder(IDictionary<string, object> events) : base(events) 
        {
        }

        /// <summary>
        /// Sets the change event handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public TextBoxEventBuilder Change(string handler) 
        {
            // Registers the handler name under the lower-case event key "change".
            Handler("change", handler);

            return this;
        }
    }
}
