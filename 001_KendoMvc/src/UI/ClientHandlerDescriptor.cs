namespace Kendo.Mvc.UI
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A client-side handler: the name (or any JavaScript expression) of a function, or a
    /// server-side template delegate whose output is the JavaScript code. The serializer writes it
    /// as a JavaScript reference, not as a string.
    /// </summary>
    public class ClientHandlerDescriptor
    {
        /// <summary>
        /// The JavaScript function name or expression.
        /// </summary>
        public string HandlerName { get; set; }

        /// <summary>
        /// The template delegate whose output is the JavaScript code of the handler.
        /// </summary>
        public Func<object, object> TemplateDelegate { get; set; }

        /// <summary>
        /// True when either the handler name or the template delegate is set.
        /// </summary>
        public bool HasValue()
        {
            return HandlerName.HasValue() || TemplateDelegate != null;
        }
    }
}
