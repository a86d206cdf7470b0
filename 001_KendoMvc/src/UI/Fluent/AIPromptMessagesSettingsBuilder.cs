using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the AI Prompt messages.
    /// </summary>
    public class AIPromptMessagesSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Each setter stores one display string on the messages settings object; null or empty
        /// values are stored as given, with no check.
        /// </summary>
        private readonly AIPromptMessagesSettings container;

        public AIPromptMessagesSettingsBuilder(AIPromptMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The title displayed when the commands view is active.
        /// </summary>
        public AIPromptMessagesSettingsBuilder CommandsView(string value)
        {
            container.CommandsView = value;

            return this;
        }

        /// <summary>
        /// The tooltip of the copy action.
        /// </summary>
        public AIPromptMessagesSettingsBuilder CopyOutput(string value)
        {
            container.CopyOutput = value;

            return this;
        }

        /// <summary>
        /// The title displayed when a custom view is active.
        /// </summary>
        public AIPromptMessagesSettingsBuilder CustomView(string value)
        {
            container.CustomView = value;

            return this;
        }

        /// <summary>
        /// The tooltip of the generate button.
        /// </summary>
        public AIPromptMessagesSettingsBuilder GenerateOutput(string value)
        {
            container.GenerateOutput = value;

            return this;
        }

        /// <summary>
        /// The title displayed when the user submits a prompt after a successful response.
        /// </summary>
        public AIPromptMessagesSettingsBuilder OutputRetryTitle(string value)
        {
            // Of the two output titles, this one applies when a prompt is resubmitted after a
            // successful response; OutputTitle covers the other case.
            container.OutputRetryTitle = value;

            return this;
        }

        /// <summary>
        /// The title displayed when the user submits a prompt and no response is generated.
        /// </summary>
        public AIPromptMessagesSettingsBuilder OutputTitle(string value)
        {
            container.OutputTitle = value;

            return this;
        }

        /// <summary>
        /// The title displayed when the output view is active.
        /// </summary>
        public AIPromptMessagesSettingsBuilder OutputView(string value)
        {
            container.OutputView = value;

            return this;
        }

        /// <summary>
        /// The label configured for the prompt in the AIPrompt TextArea component. The label can also serve as a placeholder if the <see cref="AIPromptPromptTextAreaLabelSettings.Floating"/> option is disabled.
        /// </summary>
        public AIPromptMessagesSettingsBuilder PromptPlaceholder(string value)
        {
            // Separate from the Placeholder set through PromptTextArea; this builder does not read
            // or write the text area settings.
            container.PromptPlaceholder = value;

            return this;
        }

        /// <summary>
        /// The text displayed for the prompt suggestions.
        /// </summary>
        public AIPromptMessagesSettingsBuilder PromptSuggestions(string value)
        {
            // Sets only the heading text; the suggestions themselves come from the
            // PromptSuggestions methods on AIPromptBuilder and AIPromptViewBuilder.
            container.PromptSuggestions = value;

            return this;
        }

        /// <summary>
        /// The title displayed when the prompt view is active.
        /// </summary>
        public AIPromptMessagesSettingsBuilder PromptView(string value)
        {
            container.PromptView = value;

            return this;
        }

        /// <summary>
        /// The tooltip of the resubmit action.
        /// </summary>
        public AIPromptMessagesSettingsBuilder RetryGeneration(string value)
        {
            container.RetryGeneration = value;

            return this;
        }

        /// <summary>
        /// The tooltip of the thumbs up button.
        /// </summary>
        public AIPromptMessagesSettingsBuilder RatePositive(string value)
        {
            // RatePositive and RateNegative are independent strings; setting one leaves the other
            // at its current value.
            container.RatePositive = value;

            return this;
        }

        /// <summary>
        /// The tooltip of the thumbs down button.
        /// </summary>
        public AIPromptMessagesSettingsBuilder RateNegative(string value)
        {
            container.RateNegative = value;

            return this;
        }

        /// <summary>
        /// The tooltip of the generation cancel (stop) button.
        /// </summary>
        public AIPromptMessagesSettingsBuilder StopGeneration(string value)
        {
            container.StopGeneration = value;

            return this;
        }
    }
}
