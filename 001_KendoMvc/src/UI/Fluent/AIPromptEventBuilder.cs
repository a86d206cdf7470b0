using System;
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring client-side event handlers for the <see cref="AIPrompt"/> widget.
    /// </summary>
    public class AIPromptEventBuilder : EventBuilder
    {

        /// <summary>
        /// Handlers go into the dictionary supplied by the caller; each method below stores one
        /// entry keyed by a client-side event name.
        /// </summary>
        public AIPromptEventBuilder(IDictionary<string, object> events) : base(events) { }

        /// <summary>
        /// Defines the handler of the commandExecute client-side event.
        /// </summary>
        public AIPromptEventBuilder CommandExecute(string handler)
        {
            // The key must match the client event name exactly, including its camel casing.
            Handler("commandExecute", handler);

            return this;
        }

        /// <summary>
        /// Defines the handler of the promptRequest client-side event.
        /// </summary>
        public AIPromptEventBuilder PromptRequest(string handler)
        {
            Handler("promptRequest", handler);

            return this;
        }

        /// <summary>
        /// Defines the handler of the promptResponse client-side event.
        /// </summary>
        public AIPromptEventBuilder PromptResponse(string handler)
        {
            Handler("promptResponse", handler);

            return this;
        }

        /// <summary>
        /// Defines the handler of the outputRatingChange client-side event.
        /// </summary>
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases")]
        public AIPromptEventBuilder OutputRatingChange(string handler)
        {
            // Obsolete, but the handler is still registered under its event name.
            Handler("outputRatingChange", handler);

            return this;
        }

        /// <summary>
        /// Defines the handler of the outputCopy client-side event.
        /// </summary>
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases")]
        public AIPromptEventBuilder OutputCopy(string handler)
        {
            Handler("outputCopy", handler);

            return this;
        }

        /// <summary>
        /// Defines the handler of the outputAction client-side event.
        /// </summary>
        public AIPromptEventBuilder OutputAction(string handler)
        {
            Handler("outputAction", handler);

            return this;
        }

        /// <summary>
        /// Defines the handler of the promptRequestCancel client-side event.
        /// </summary>
        public AIPromptEventBuilder PromptRequestCancel(string handler)
        {
            Handler("promptRequestCancel", handler);

            return this;
        }

        /// <summary>
        /// Defines the handler of the kendoKeydown client-side event.
        /// </summary>
        public AIPromptEventBuilder KendoKeydown(string handler)
        {
            // The key is kendoKeydown, not keydown; it must stay in that form to match the client
            // event.
            Handler("kendoKeydown", handler);

            return this;
        }

    }
}
