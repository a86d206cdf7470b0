/*
 * Records InlineAIPrompt client events in the dictionary passed to the constructor, through the
 * Handler method of the base EventBuilder. Each method pairs one fixed camel-case event name with
 * the handler string the caller gives, and returns the builder so several events can be set in one
 * chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the fluent API for configuring the events of the InlineAIPrompt: each method names the
    /// JavaScript function the client event calls.
    /// </summary>
    public class InlineAIPromptEventBuilder : EventBuilder
    {
        public InlineAIPromptEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public InlineAIPromptEventBuilder PromptRequest(string handler)
        {
            Handler("promptRequest", handler);
            return this;
        }

        public InlineAIPromptEventBuilder PromptResponse(string handler)
        {
            Handler("promptResponse", handler);
            return this;
        }

        /// <summary>
        /// Uses its own event key, separate from promptRequest and promptResponse, so a cancelled
        /// request needs its own handler name.
        /// </summary>
        public InlineAIPromptEventBuilder PromptRequestCancel(string handler)
        {
            Handler("promptRequestCancel", handler);
            return this;
        }

        public InlineAIPromptEventBuilder CommandExecute(string handler)
        {
            Handler("commandExecute", handler);
            return this;
        }

        public InlineAIPromptEventBuilder OutputAction(string handler)
        {
            Handler("outputAction", handler);
            return this;
        }

        public InlineAIPromptEventBuilder Open(string handler)
        {
            Handler("open", handler);
            return this;
        }

        public InlineAIPromptEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }
    }
}
