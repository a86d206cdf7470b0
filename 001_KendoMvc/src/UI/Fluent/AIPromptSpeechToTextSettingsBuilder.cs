using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="AIPromptSpeechToTextSettings" />.
    /// </summary>
    /// <seealso cref="Kendo.Mvc.Infrastructure.IHideObjectMembers" />
    public class AIPromptSpeechToTextSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Writes into the SpeechToText settings of the component; these setters never change
        /// Enabled, which only AIPromptBuilder.SpeechToText sets.
        /// </summary>
        private readonly AIPromptSpeechToTextSettings container;

        public AIPromptSpeechToTextSettingsBuilder(AIPromptSpeechToTextSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Configures the integration mode of the speech-to-text functionality. 
        /// </summary>
        /// <param name="value">The integration mode of the speech-to-text functionality.</param>
        public AIPromptSpeechToTextSettingsBuilder IntegrationMode(string value)
        {
            // Free-form string, stored without checking it against any known mode.
            container.IntegrationMode = value;

            return this;
        }

        /// <summary>
        /// Configures the language of the speech-to-text functionality.
        /// </summary>
        /// <param name="value">The language of the speech-to-text functionality.</param>
        public AIPromptSpeechToTextSettingsBuilder Lang(string value)
        {
            // Stored as given; no check is made that the string is a valid language tag.
            container.Lang = value;

            return this;
        }

        /// <summary>
        /// Configures the continuous mode of the speech-to-text functionality.
        /// </summary>
        /// <param name="value">The continuous mode of the speech-to-text functionality.</param>
        public AIPromptSpeechToTextSettingsBuilder Continuous(bool value)
        {
            container.Continuous = value;

            return this;
        }

        /// <summary>
        /// Configures the interim results of the speech-to-text functionality.
        /// </summary>
        /// <param name="value">The interim results of the speech-to-text functionality.</param>
        public AIPromptSpeechToTextSettingsBuilder InterimResults(bool value)
        {
            container.InterimResults = value;

            return this;
        }

        /// <summary>
        /// Configures the maximum alternatives of the speech-to-text functionality.
        /// </summary>
        /// <param name="value">The maximum alternatives of the speech-to-text functionality.</param>
        public AIPromptSpeechToTextSettingsBuilder MaxAlternatives(double value)
        {
            // Stored as a double with no range check, so zero, negative or fractional values pass
            // through.
            container.MaxAlternatives = value;

            return this;
        }
    }
}
