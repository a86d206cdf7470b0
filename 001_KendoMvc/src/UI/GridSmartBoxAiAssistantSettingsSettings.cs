/*
 * Builds the nested settings dictionary for an assistant with history, service and speech-to-text
 * parts. Serialize calls SerializeSettings, which writes Enabled and Placeholder, then serializes
 * each child settings object and nests its dictionary under its own key; PromptSuggestions is
 * added last. The three child objects are created with the instance and have private setters, so
 * they are never null and callers configure them in place.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class GridSmartBoxAiAssistantSettingsSettings<T> where T : class
    {
        public GridSmartBoxAiAssistantSettingsHistorySettings<T> History { get; private set; } = new GridSmartBoxAiAssistantSettingsHistorySettings<T>();

        public GridSmartBoxAiAssistantSettingsServiceSettings<T> Service { get; private set; } = new GridSmartBoxAiAssistantSettingsServiceSettings<T>();

        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettings<T> SpeechToTextButton { get; private set; } = new GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettings<T>();

        public string[] PromptSuggestions
        {
            get;
            set;
        }

        /// <summary>
        /// Serializes settings into Dictionary.
        /// </summary>
        /// <returns>A Dictionary of the settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            var settings = this.SerializeSettings();

            // Null and zero-length arrays are both skipped, so an empty suggestion list writes no
            // key.
            if ((this.PromptSuggestions != null && this.PromptSuggestions.Length > 0))
            {
                settings["promptSuggestions"] = PromptSuggestions;
            }
            return settings;
        }

        public bool? Enabled
        {
            get;
            set;
        }

        public string Placeholder
        {
            get;
            set;
        }

        public Kendo.Mvc.UI.Grid<T> Grid
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (this.Enabled.HasValue)
                {
                      settings["enabled"] = Enabled;
            }
            if (this.Placeholder?.HasValue() == true)
                {
                      settings["placeholder"] = Placeholder;
            }
            var historySettings = this.History.Serialize();

            // When History has no options but Enabled is set, the key holds the bare boolean
            // instead of an object; for example, Enabled=false with no Size or format gives
            // history: false.
            if (historySettings.Any())
                {
                      settings["history"] = historySettings;
            }
            else if (this.History.Enabled.HasValue)
                {
                      settings["history"] = this.History.Enabled;
                }

            // Service has no Enabled fallback, so an empty service dictionary leaves the key out
            // entirely.
            var serviceSettings = this.Service.Serialize();

            if (serviceSettings.Any())
                {
                      settings["service"] = serviceSettings;
            }

            var speechToTextButtonSettings = this.SpeechToTextButton.Serialize();

            // Same rule as history: the options object comes first, otherwise the bare Enabled
            // flag.
            if (speechToTextButtonSettings.Any())
                {
                      settings["speechToTextButton"] = speechToTextButtonSettings;
            }
            else if (this.SpeechToTextButton.Enabled.HasValue)
                {
                      settings["speechToTextButton"] = this.SpeechToTextButton.Enabled;
                }
            return settings;
        }
    }
}
