/*
 * Assembles the grid smart box configuration into a dictionary. SerializeSettings writes the
 * scalar options that are set, the history block, both templates and each nested settings object,
 * and Serialize then lays the event handlers on top. Nested settings objects are created with the
 * instance and are only read here, so callers fill them before serializing. Empty nested results
 * are dropped, so an unconfigured box yields an empty dictionary plus any events.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    public class GridSmartBoxSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            var json = SerializeSettings();

            // Events are copied after the settings, so a handler whose key matches a setting, such
            // as placeholder, replaces that setting's value.
            foreach (var eventHandler in Events)
            {
                json[eventHandler.Key] = eventHandler.Value;
            }

            return json;
        }

        public string Placeholder { get; set; }
        public string SuggestionTemplate { get; set; }
        public string SuggestionTemplateId { get; set; }
        public string SuggestionTemplateHandler { get; set; }
        public string HistoryItemTemplate { get; set; }
        public string HistoryItemTemplateId { get; set; }
        public string HistoryItemTemplateHandler { get; set; }

        public SmartBoxActiveMode? ActiveMode { get; set; }

        /// <summary>
        /// Each entry is copied into the output unchanged, one key per entry.
        /// </summary>
        public IDictionary<string, object> Events { get; } = new Dictionary<string, object>();
        public GridSmartBoxHistorySettings<T> History { get; } = new GridSmartBoxHistorySettings<T>();

        public GridSmartBoxSearchSettingsSettings<T> SearchSettings { get; } = new GridSmartBoxSearchSettingsSettings<T>();
        public GridSmartBoxSemanticSearchSettingsSettings<T> SemanticSearchSettings { get; } = new GridSmartBoxSemanticSearchSettingsSettings<T>();

        public GridSmartBoxAiAssistantSettingsSettings<T> AiAssistantSettings { get; } = new GridSmartBoxAiAssistantSettingsSettings<T>();


        public Grid<T> Grid { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            var historySettingsJson = History.Serialize();
            // History is written as an object when it has entries; otherwise it falls back to its
            // Enabled flag as a bare boolean, or is omitted.
            if (historySettingsJson.Any())
            {
                json["history"] = historySettingsJson;
            }
            else if (History.Enabled.HasValue)
            {
                json["history"] = History.Enabled;
            }

            // Template ids become a jQuery lookup of the element with that id, so the client reads
            // the template markup from the page.
            var templateIdPrefix = "#";
            // An id wins over a handler name, which wins over inline template text. For example,
            // SuggestionTemplateId "tpl" yields the handler jQuery('#tpl').html().
            if (SuggestionTemplateId.HasValue())
            {
                json["suggestionTemplate"] = new ClientHandlerDescriptor() { HandlerName = string.Format("jQuery('{0}{1}').html()", templateIdPrefix, SuggestionTemplateId) };
            }
            else if (SuggestionTemplateHandler.HasValue())
            {
                json["suggestionTemplate"] = new ClientHandlerDescriptor() { HandlerName = SuggestionTemplateHandler };
            }
            else if (SuggestionTemplate.HasValue())
            {
                json["suggestionTemplate"] = SuggestionTemplate;
            }

            // Same precedence as the suggestion template: id first, then handler, then inline
            // text.
            if (HistoryItemTemplateId.HasValue())
            {
                json["historyItemTemplate"] = new ClientHandlerDescriptor() { HandlerName = string.Format("jQuery('{0}{1}').html()", templateIdPrefix, HistoryItemTemplateId) };
            }
            else if (HistoryItemTemplateHandler.HasValue())
            {
                json["historyItemTemplate"] = new ClientHandlerDescriptor() { HandlerName = HistoryItemTemplateHandler };
            }
            else if (HistoryItemTemplate.HasValue())
            {
                json["historyItemTemplate"] = HistoryItemTemplate;
            }


            var searchSettingsJson = SearchSettings.Serialize();
            // Each nested settings object is added only when it produced at least one entry.
            if (searchSettingsJson.Any())
            {
                json["searchSettings"] = searchSettingsJson;
            }

            var semanticSearchSettingsJson = SemanticSearchSettings.Serialize();
            if (semanticSearchSettingsJson.Any())
            {
                json["semanticSearchSettings"] = semanticSearchSettingsJson;
            }

            var aiAssistantSettingsJson = AiAssistantSettings.Serialize();
            if (aiAssistantSettingsJson.Any())
            {
                json["aiAssistantSettings"] = aiAssistantSettingsJson;
            }

            if (ActiveMode.HasValue)
            {
                // The enum goes through its Serialize extension rather than being stored as the
                // enum value itself.
                json["activeMode"] = ActiveMode?.Serialize();
            }

            return json;
        }
    }
}
