/*
 * Records the Chat widget's client-side event handlers by storing each one, through the base
 * EventBuilder.Handler method, in the dictionary given to the constructor under a fixed event
 * name. ChatBuilder.Events passes the component's own Events dictionary, so entries written here
 * land on the Chat directly. Each method returns the same builder so registrations chain.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds no state of its own. The dictionary goes to the base class unchanged, and every write
    /// happens through Handler.
    /// </summary>
    public class ChatEventBuilder : EventBuilder
    {
        public ChatEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }
        /// <summary>
        /// The handler string is stored as given, without checking here. The key is the method name
        /// with its first letter lowered, a pattern each non-obsolete method in this class follows,
        /// for example ReferencedMessageClick to "referencedMessageClick".
        /// </summary>
        public ChatEventBuilder ExecuteAction(string handler)
        {
            Handler("executeAction", handler);

            return this;
        }
        public ChatEventBuilder Input(string handler)
        {
            Handler("input", handler);

            return this;
        }
        public ChatEventBuilder ReferencedMessageClick(string handler)
        {
            Handler("referencedMessageClick", handler);

            return this;
        }
        /// <summary>
        /// Registered under "resendMessage", a key distinct from the "sendMessage" entry written by
        /// SendMessage, so the two handlers are kept apart.
        /// </summary>
        public ChatEventBuilder ResendMessage(string handler)
        {
            Handler("resendMessage", handler);

            return this;
        }
        public ChatEventBuilder SendMessage(string handler)
        {
            Handler("sendMessage", handler);

            return this;
        }
        /// <summary>
        /// FileSelect and FileRemove write separate keys, "fileSelect" and "fileRemove", so a
        /// handler for one is not used for the other.
        /// </summary>
        public ChatEventBuilder FileSelect(string handler)
        {
            Handler("fileSelect", handler);

            return this;
        }
        public ChatEventBuilder FileRemove(string handler)
        {
            Handler("fileRemove", handler);

            return this;
        }
        public ChatEventBuilder SuggestionClick(string handler)
        {
            Handler("suggestionClick", handler);

            return this;
        }
        /// <summary>
        /// The key is the single word "unpin", following the same first-letter-lowered rule.
        /// </summary>
        public ChatEventBuilder Unpin(string handler)
        {
            Handler("unpin", handler);

            return this;
        }
        public ChatEventBuilder ToolbarAction(string handler)
        {
            Handler("toolbarAction", handler);

            return this;
        }
        public ChatEventBuilder FileMenuAction(string handler)
        {
            Handler("fileMenuAction", handler);

            return this;
        }
        public ChatEventBuilder ContextMenuAction(string handler)
        {
            Handler("contextMenuAction", handler);

            return this;
        }
        public ChatEventBuilder Download(string handler)
        {
            Handler("download", handler);

            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the SuggestionClick and FileMenuAction events instead.")]
        public ChatEventBuilder ActionClick(string handler)
        {
            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the SuggestionClick and FileMenuAction events instead.")]
        public ChatEventBuilder ActionClick(System.Func<object, object> handler)
        {
            Handler("actionClick", handler);

            return this;
        }
        /// <summary>
        /// Both Post overloads write to the same "post" key, one with a handler string and one with
        /// a delegate.
        /// </summary>
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the SendMessage event instead.")]
        public ChatEventBuilder Post(string handler)
        {
            Handler("post", handler);

            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the SendMessage event instead.")]
        public ChatEventBuilder Post(System.Func<object, object> handler)
        {
            Handler("post", handler);

            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the Input event instead.")]
        public ChatEventBuilder TypingEnd(string handler)
        {
            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the Input event instead.")]
        public ChatEventBuilder TypingEnd(System.Func<object, object> handler)
        {
            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the Input event instead.")]
        public ChatEventBuilder TypingStart(string handler)
        {
            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases. Use the Input event instead.")]
        public ChatEventBuilder TypingStart(System.Func<object, object> handler)
        {
            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatEventBuilder ToolClick(string handler)
        {
            return this;
        }
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases.")]
        public ChatEventBuilder ToolClick(System.Func<object, object> handler)
        {
            return this;
        }
    }
}
