/*
 * Fluent builder for the grid SmartBox AI assistant settings. Plain values go straight into the
 * container, while History, Service and SpeechToTextButton each hand a child settings object to
 * its own builder through a configurator. Before that, they copy the container's Grid into the
 * child so nested builders work against the same grid. The History and SpeechToTextButton
 * configurator overloads also switch the child on; Service sets no Enabled flag.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class GridSmartBoxAiAssistantSettingsSettingsBuilder<T> where T : class
    {
        public GridSmartBoxAiAssistantSettingsSettingsBuilder(GridSmartBoxAiAssistantSettingsSettings<T> container)
        {
            Container = container;
        }

        protected GridSmartBoxAiAssistantSettingsSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Stores the params array as given; PromptSuggestions() with no arguments stores an empty
        /// array.
        /// </summary>
        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> PromptSuggestions(params string[] suggestions)
        {
            Container.PromptSuggestions = suggestions;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> Enabled(bool value)
        {
            Container.Enabled = value;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> Enabled()
        {
            Container.Enabled = true;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> Placeholder(string value)
        {
            Container.Placeholder = value;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> History(Action<GridSmartBoxAiAssistantSettingsHistorySettingsBuilder<T>> configurator)
        {
            // Enabled and Grid are set before the configurator runs. A later History(false) turns
            // history off again without clearing Grid or the configured values.
            Container.History.Enabled = true;
            Container.History.Grid = Container.Grid;
            configurator(new GridSmartBoxAiAssistantSettingsHistorySettingsBuilder<T>(Container.History));

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> History(bool enabled)
        {
            Container.History.Enabled = enabled;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> Service(Action<GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T>> configurator)
        {
            // Grid must be copied first, because Url(action, controller) inside the configurator
            // reads Container.Grid.ViewContext.
            Container.Service.Grid = Container.Grid;
            configurator(new GridSmartBoxAiAssistantSettingsServiceSettingsBuilder<T>(Container.Service));

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> SpeechToTextButton(Action<GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T>> configurator)
        {
            Container.SpeechToTextButton.Enabled = true;
            Container.SpeechToTextButton.Grid = Container.Grid;
            configurator(new GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsBuilder<T>(Container.SpeechToTextButton));

            return this;
        }

        /// <summary>
        /// Turns the button on without touching its other options; SpeechToTextButton(false)
        /// switches it off.
        /// </summary>
        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> SpeechToTextButton()
        {
            Container.SpeechToTextButton.Enabled = true;

            return this;
        }

        public GridSmartBoxAiAssistantSettingsSettingsBuilder<T> SpeechToTextButton(bool enabled)
        {
            Container.SpeechToTextButton.Enabled = enabled;

            return this;
        }
    }
}
