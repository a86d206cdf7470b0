/*
 * Fluent builder for the speech-to-text button of the AI assistant. Each method writes one
 * recognition option into the container given to it and returns the builder. Continuous and
 * InterimResults have parameterless forms that mean true.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> where T : class
    {
        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder(GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettings<T> container)
        {
            Container = container;
        }

        protected GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// IntegrationMode and Lang are stored as raw strings, with no check against allowed
        /// values.
        /// </summary>
        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> IntegrationMode(string value)
        {
            Container.IntegrationMode = value;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> Lang(string value)
        {
            Container.Lang = value;

            return this;
        }

        /// <summary>
        /// Continuous(false) is the way to clear a value set by Continuous().
        /// </summary>
        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> Continuous(bool value)
        {
            Container.Continuous = value;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> Continuous()
        {
            Container.Continuous = true;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> InterimResults(bool value)
        {
            Container.InterimResults = value;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> InterimResults()
        {
            Container.InterimResults = true;

            return this;
        }

        /// <summary>
        /// MaxAlternatives is a double and is neither rounded nor range-checked, so 2.5 is stored
        /// as 2.5.
        /// </summary>
        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T> MaxAlternatives(double value)
        {
            Container.MaxAlternatives = value;

            return this;
        }
    }
}
