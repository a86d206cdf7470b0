/*
 * Writes the InlineAIPrompt's display texts onto an InlineAIPromptMessagesSettings instance held
 * by reference. Each method sets one text: the send button, stopping output retrieval, the
 * commands menu, and the labels of the retry, copy and discard output actions. Calls return the
 * builder for chaining, and a text left unset keeps whatever value the settings object already
 * has.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for the texts (<see cref="InlineAIPromptMessagesSettings"/>) of the
    /// InlineAIPrompt.
    /// </summary>
    public class InlineAIPromptMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly InlineAIPromptMessagesSettings container;

        public InlineAIPromptMessagesSettingsBuilder(InlineAIPromptMessagesSettings settings)
        {
            container = settings;
        }

        public InlineAIPromptMessagesSettingsBuilder PromptSend(string value)
        {
            container.PromptSend = value;
            return this;
        }

        public InlineAIPromptMessagesSettingsBuilder StopOutputRetrieval(string value)
        {
            container.StopOutputRetrieval = value;
            return this;
        }

        public InlineAIPromptMessagesSettingsBuilder CommandsMenu(string value)
        {
            container.CommandsMenu = value;
            return this;
        }

        /// <summary>
        /// These three labels match the Retry, Copy and Discard actions that the output action
        /// factory can add.
        /// </summary>
        public InlineAIPromptMessagesSettingsBuilder RetryOutputAction(string value)
        {
            container.RetryOutputAction = value;
            return this;
        }

        public InlineAIPromptMessagesSettingsBuilder CopyOutputAction(string value)
        {
            container.CopyOutputAction = value;
            return this;
        }

        public InlineAIPromptMessagesSettingsBuilder DiscardOutputAction(string value)
        {
            container.DiscardOutputAction = value;
            return this;
        }
    }
}
