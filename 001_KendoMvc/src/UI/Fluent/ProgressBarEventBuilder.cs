namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Defines the fluent interface for configuring the events of the <see cref="ProgressBar"/>.
    /// </summary>
    public class ProgressBarEventBuilder : EventBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProgressBarEventBuilder"/> class.
        /// </summary>
        /// <param name="clientEvents">The client events dictionary.</param>
        public ProgressBarEventBuilder(IDictionary<string, object> clientEvents)
        :base(clientEvents)
        {
        }

        /// <summary>
        /// Sets the handler for the Change event.
        /// </summary>
        /// <param name="inlineCodeBlock">The inline code block in javascript, which handles the event.</param>
        public ProgressBarEventBuilder Change(Func<object, object> inlineCodeBlock)
        {
            // The key "change" must match the client-side event name exactly. Both Change
            // overloads register under this same key.
            Handler("change", inlineCodeBlock);
            return this;
        }

        /// <summary>
        /// Sets the handler for the Change event.
        /// </summary>
        /// <param name="onChangeHandlerName">The name of the javascript function which handles event</param>
        public ProgressBarEventBuilder Change(string onChangeHandlerName)
        {
            // The handler is passed as the name of a JavaScript function rather than as an inline
            // block.
            Handler("change", onChangeHandlerName);
            return this;
        }

        /// <summary>
        /// Sets the handler for the Complete event.
        /// </summary>
        /// <param name="inlineCodeBlock">The inline code block in javascript, which handles the event.</param>
        public ProgressBarEventBuilder Complete(Func<object, object> inlineCodeBlock)
        {
            // "complete" is the client event key shared by both Complete overloads. Returning this
            // lets calls chain.
            Handler("complete", inlineCodeBlock);
            return this;
        }

        /// <summary>
        /// Sets the handler for the Complete event.
        /// </summary>
        /// <param name="onCompleteHandlerName">The name of the javascript function which handles event</param>
        public ProgressBarEventBuilder Complete(string onCompleteHandlerName)
        {
            // This is the string overload of Complete; it writes to the same "complete" key as the
            // inline-block overload.
            Handler("complete", onCompleteHandlerName);
            return this;
        }
    }
}
