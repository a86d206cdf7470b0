/*
 * Holds the text strings the AIPrompt shows, such as view names, output titles, the prompt
 * placeholder and the generation, retry and rating labels, and turns them into a JSON fragment.
 * Each property is a plain string the caller sets before serialization. Serialize, the JsonObject
 * hook, writes each one under a camelCase key only when HasValue() accepts it, so unset messages
 * leave no key at all.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the messages of the AIPrompt.
    /// </summary>
    public class AIPromptMessagesSettings : JsonObject
    {
        public AIPromptMessagesSettings()
        {
        }

        public string CommandsView { get; set; }

        public string CopyOutput { get; set; }

        public string CustomView { get; set; }

        public string GenerateOutput { get; set; }

        public string OutputRetryTitle { get; set; }

        public string OutputTitle { get; set; }

        public string OutputView { get; set; }

        public string PromptPlaceholder { get; set; }

        public string PromptSuggestions { get; set; }

        public string PromptView { get; set; }

        public string RetryGeneration { get; set; }

        public string RatePositive { get; set; }

        public string RateNegative { get; set; }

        public string StopGeneration { get; set; }

        /// <summary>
        /// Fills the dictionary passed in by the base class. For example, with only StopGeneration
        /// set to "Stop", the result holds the single pair stopGeneration: "Stop".
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Every check below has this same form: a message that HasValue() rejects is skipped
            // rather than written as null.
            if (CommandsView.HasValue())
            {
                json["commandsView"] = CommandsView;
            }

            if (CopyOutput.HasValue())
            {
                json["copyOutput"] = CopyOutput;
            }

            if (CustomView.HasValue())
            {
                json["customView"] = CustomView;
            }

            if (GenerateOutput.HasValue())
            {
                json["generateOutput"] = GenerateOutput;
            }

            if (OutputRetryTitle.HasValue())
            {
                json["outputRetryTitle"] = OutputRetryTitle;
            }

            if (OutputTitle.HasValue())
            {
                json["outputTitle"] = OutputTitle;
            }

            if (OutputView.HasValue())
            {
                json["outputView"] = OutputView;
            }

            if (PromptPlaceholder.HasValue())
            {
                json["promptPlaceholder"] = PromptPlaceholder;
            }

            if (PromptSuggestions.HasValue())
            {
                json["promptSuggestions"] = PromptSuggestions;
            }

            if (PromptView.HasValue())
            {
                json["promptView"] = PromptView;
            }

            if (RetryGeneration.HasValue())
            {
                json["retryGeneration"] = RetryGeneration;
            }

            if (RatePositive.HasValue())
            {
                json["ratePositive"] = RatePositive;
            }

            if (RateNegative.HasValue())
            {
                json["rateNegative"] = RateNegative;
            }

            if (StopGeneration.HasValue())
            {
                json["stopGeneration"] = StopGeneration;
            }
        }
    }
}
