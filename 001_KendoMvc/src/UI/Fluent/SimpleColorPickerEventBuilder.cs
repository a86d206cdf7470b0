using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Exposes the available events of the SimpleColorPicker.
    /// </summary>
    public class SimpleColorPickerEventBuilder : EventBuilder
    {
        /// <summary>
        /// Handlers are written into the supplied events dictionary, which becomes the client-side
        /// widget event setup.
        /// </summary>
        public SimpleColorPickerEventBuilder(IDictionary<string, object> events) : base(events) { }

        /// <summary>
        /// Sets the handler for the change event.
        /// </summary>
        /// <param name="handler">The JavaScript handler method name.</param>
        /// <returns>The object itself.</returns>
        public SimpleColorPickerEventBuilder Change(Func<object, object> handler)
        {
            // The Func overload stores a server-rendered inline handler under the same key as the
            // string overload. Whichever overload is called last wins.
            Handler("change", handler);

            return this;
        }

        /// <summary>
        /// Sets the handler for the change event.
        /// </summary>
        /// <param name="handler">The JavaScript handler function name.</param>
        /// <returns>The object itself.</returns>
        public SimpleColorPickerEventBuilder Change(string handler)
        {
            Handler("change", handler);

            return this;
        }

        /// <summary>
        /// Sets the handler for the kendoKeydown event.
        /// </summary>
        /// <param name="handler">The JavaScript handler method name.</param>
        /// <returns>The object itself.</returns>
        public SimpleColorPickerEventBuilder KendoKeydown(Func<object, object> handler)
        {
            // The key must match the client-side event name "kendoKeydown" exactly, including its
            // casing.
            Handler("kendoKeydown", handler);

            return this;
        }

        /// <summary>
        /// Sets the handler for the kendoKeydown event.
        /// </summary>
        /// <param name="handler">The JavaScript handler function name.</param>
        /// <returns>The object itself.</returns>
        public SimpleColorPickerEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);

            return this;
        }
    }
}
