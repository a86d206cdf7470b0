/*
 * Registers client-side event handlers for the grid SmartBox. Every event has two overloads: a
 * string naming a handler, or a Func<object, object> delegate. Both pass a fixed camelCase event
 * name and the handler to the base EventBuilder's Handler, which works on the dictionary handed to
 * the constructor. Methods return the builder, so several events chain in one call.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class GridSmartBoxEventBuilder : EventBuilder
    {
        /// <summary>
        /// The dictionary is given to the base class; this builder keeps no reference of its own.
        /// </summary>
        public GridSmartBoxEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        /// <summary>
        /// The event name is a literal, and the C# method name plays no part: Search maps to
        /// "search".
        /// </summary>
        public GridSmartBoxEventBuilder Search(string handler)
        {
            Handler("search", handler);
            return this;
        }

        public GridSmartBoxEventBuilder Search(Func<object, object> handler)
        {
            Handler("search", handler);
            return this;
        }

        /// <summary>
        /// SemanticSearch is a separate event key from Search, so wiring one leaves the other
        /// unset.
        /// </summary>
        public GridSmartBoxEventBuilder SemanticSearch(string handler)
        {
            Handler("semanticSearch", handler);
            return this;
        }

        public GridSmartBoxEventBuilder SemanticSearch(Func<object, object> handler)
        {
            Handler("semanticSearch", handler);
            return this;
        }

        /// <summary>
        /// The four AiAssistant events cover prompt request, success, error and cancel. Each key is
        /// the method name with its first letter lower-cased, for example AiAssistantResponseError
        /// maps to "aiAssistantResponseError".
        /// </summary>
        public GridSmartBoxEventBuilder AiAssistantPromptRequest(string handler)
        {
            Handler("aiAssistantPromptRequest", handler);
            return this;
        }

        public GridSmartBoxEventBuilder AiAssistantPromptRequest(Func<object, object> handler)
        {
            Handler("aiAssistantPromptRequest", handler);
            return this;
        }

        public GridSmartBoxEventBuilder AiAssistantResponseSuccess(string handler)
        {
            Handler("aiAssistantResponseSuccess", handler);
            return this;
        }

        public GridSmartBoxEventBuilder AiAssistantResponseSuccess(Func<object, object> handler)
        {
            Handler("aiAssistantResponseSuccess", handler);
            return this;
        }

        public GridSmartBoxEventBuilder AiAssistantResponseError(string handler)
        {
            Handler("aiAssistantResponseError", handler);
            return this;
        }

        public GridSmartBoxEventBuilder AiAssistantResponseError(Func<object, object> handler)
        {
            Handler("aiAssistantResponseError", handler);
            return this;
        }

        public GridSmartBoxEventBuilder AiAssistantCancelRequest(string handler)
        {
            Handler("aiAssistantCancelRequest", handler);
            return this;
        }

        public GridSmartBoxEventBuilder AiAssistantCancelRequest(Func<object, object> handler)
        {
            Handler("aiAssistantCancelRequest", handler);
            return this;
        }

        /// <summary>
        /// Open and Close pair up, as do Focus and Blur below; each side needs its own handler.
        /// </summary>
        public GridSmartBoxEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public GridSmartBoxEventBuilder Open(Func<object, object> handler)
        {
            Handler("open", handler);
            return this;
        }

        public GridSmartBoxEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public GridSmartBoxEventBuilder Close(Func<object, object> handler)
        {
            Handler("close", handler);
            return this;
        }

        public GridSmartBoxEventBuilder Focus(string handler)
        {
            Handler("focus", handler);
            return this;
        }

        public GridSmartBoxEventBuilder Focus(Func<object, object> handler)
        {
            Handler("focus", handler);
            return this;
        }

        public GridSmartBoxEventBuilder Blur(string handler)
        {
            Handler("blur", handler);
            return this;
        }

        /// <summary>
        /// Last event; a new event needs both overloads and its own literal key to match the
        /// pattern here.
        /// </summary>
        public GridSmartBoxEventBuilder Blur(Func<object, object> handler)
        {
            Handler("blur", handler);
            return this;
        }
    }
}
