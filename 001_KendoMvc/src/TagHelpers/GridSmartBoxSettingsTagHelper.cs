using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Valid only directly inside kendo-grid; SuppressTagRendering keeps it from producing any HTML
    /// of its own.
    /// </summary>
    [HtmlTargetElement("smart-box", ParentTag = "kendo-grid", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren(
        "history",
        "suggestion-template",
        "history-item-template",
        "search-settings",
        "semantic-search-settings",
        "ai-assistant-settings")]
    [SuppressTagRendering]
    public class GridSmartBoxSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Keys looked up in Templates; they match the names of the allowed child elements.
        /// </summary>
        private const string SuggestionTemplateName = "suggestion-template";
        private const string HistoryItemTemplateName = "history-item-template";

        /// <summary>
        /// Gets or sets the client-side OnSearch event handler.
        /// </summary>
        public string OnSearch { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnSemanticSearch event handler.
        /// </summary>
        public string OnSemanticSearch { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnAiAssistantPromptRequest event handler.
        /// </summary>
        public string OnAiAssistantPromptRequest { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnAiAssistantResponseSuccess event handler.
        /// </summary>
        public string OnAiAssistantResponseSuccess { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnAiAssistantResponseError event handler.
        /// </summary>
        public string OnAiAssistantResponseError { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnAiAssistantCancelRequest event handler.
        /// </summary>
        public string OnAiAssistantCancelRequest { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnOpen event handler.
        /// </summary>
        public string OnOpen { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnClose event handler.
        /// </summary>
        public string OnClose { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnFocus event handler.
        /// </summary>
        public string OnFocus { get; set; }
        /// <summary>
        /// Gets or sets the client-side OnBlur event handler.
        /// </summary>
        public string OnBlur { get; set; }

        /// <summary>
        /// Configures various templates (client or server) used by the Kendo UI SmartBox.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Collects the option values; a key is added only when its value is set, so an
        /// unconfigured SmartBox yields an empty dictionary.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (History != null)
            {
                var historySettings = History.Serialize();
                // History settings are written only when Serialize yields entries and Enabled is
                // unset or true; an explicit Enabled of false is sent as a bare false, even when
                // other history options were set.
                if (historySettings.Any() &&
                    (!History.Enabled.HasValue || History.Enabled.Value))
                {
                    settings["history"] = historySettings;
                }
                else if (History.Enabled.HasValue && !History.Enabled.Value)
                {
                    settings["history"] = History.Enabled;
                }
            }

            if (SuggestionTemplateHandler.HasValue())
            {
                settings["suggestionTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = SuggestionTemplateHandler
                };
            }

            if (HistoryItemTemplateHandler.HasValue())
            {
                settings["historyItemTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = HistoryItemTemplateHandler
                };
            }

            // Search, semantic and AI assistant blocks each emit their key only when the child
            // produced at least one setting, so an empty child element adds nothing.
            if (SearchSettings != null)
            {
                var searchSettings = SearchSettings.Serialize();
                if (searchSettings.Any())
                {
                    settings["searchSettings"] = searchSettings;
                }
            }

            if (SemanticSearchSettings != null)
            {
                var semanticSearchSettings = SemanticSearchSettings.Serialize();
                if (semanticSearchSettings.Any())
                {
                    settings["semanticSearchSettings"] = semanticSearchSettings;
                }
            }

            if (AiAssistantSettings != null)
            {
                var aiAssistantSettings = AiAssistantSettings.Serialize();
                if (aiAssistantSettings.Any())
                {
                    settings["aiAssistantSettings"] = aiAssistantSettings;
                }
            }

            // ActiveMode is nullable; leaving it unset omits "activeMode" so the client picks its
            // own default.
            if (ActiveMode.HasValue)
            {
                settings["activeMode"] = ActiveMode.Serialize();
            }

            return settings;
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers this instance as the grid's SmartBox instead of rendering markup; if no
        /// GridTagHelper is stored in context.Items, the settings are silently not attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(GridTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                // If the stored item is not a GridTagHelper, the cast gives null and the
                // assignment throws.
                var grid = context.Items[parentKey] as GridTagHelper;
                grid.SmartBox = this;
            }
        }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            if (OnSearch.HasValue())
            {
                settings["search"] = CreateHandler(OnSearch);
            }

            if (OnSemanticSearch.HasValue())
            {
                settings["semanticSearch"] = CreateHandler(OnSemanticSearch);
            }

            if (OnAiAssistantPromptRequest.HasValue())
            {
                settings["aiAssistantPromptRequest"] = CreateHandler(OnAiAssistantPromptRequest);
            }

            if (OnAiAssistantResponseSuccess.HasValue())
            {
                settings["aiAssistantResponseSuccess"] = CreateHandler(OnAiAssistantResponseSuccess);
            }

            if (OnAiAssistantResponseError.HasValue())
            {
                settings["aiAssistantResponseError"] = CreateHandler(OnAiAssistantResponseError);
            }

            if (OnAiAssistantCancelRequest.HasValue())
            {
                settings["aiAssistantCancelRequest"] = CreateHandler(OnAiAssistantCancelRequest);
            }

            if (OnOpen.HasValue())
            {
                settings["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                settings["close"] = CreateHandler(OnClose);
            }

            if (OnFocus.HasValue())
            {
                settings["focus"] = CreateHandler(OnFocus);
            }

            if (OnBlur.HasValue())
            {
                settings["blur"] = CreateHandler(OnBlur);
            }

            // Runs after SerializeSettings, so a suggestion-template child overwrites any
            // SuggestionTemplateHandler attribute value under the same key.
            if (Templates.TryGetValue(SuggestionTemplateName, out string suggestionTemplate))
            {
                settings["suggestionTemplate"] = new ClientHandlerDescriptor { HandlerName = suggestionTemplate };
            }

            // Same override order as above: a history-item-template child wins over
            // HistoryItemTemplateHandler.
            if (Templates.TryGetValue(HistoryItemTemplateName, out string historyItemTemplate))
            {
                settings["historyItemTemplate"] = new ClientHandlerDescriptor { HandlerName = historyItemTemplate };
            }

            return settings;
        }

        /// <summary>
        /// The placeholder text for the SmartBox input.
        /// </summary>
        public string Placeholder { get; set; }

        /// <summary>
        /// The history settings for the SmartBox.
        /// </summary>
        [HtmlAttributeNotBound]
        public GridSmartBoxHistorySettingsTagHelper History { get; set; }

        /// <summary>
        /// The template for a single suggestion item.
        /// </summary>
        public string SuggestionTemplateHandler { get; set; }

        /// <summary>
        /// The template for a single history item.
        /// </summary>
        public string HistoryItemTemplateHandler { get; set; }

        /// <summary>
        /// The search settings of the SmartBox.
        /// </summary>
        [HtmlAttributeNotBound]
        public GridSmartBoxSearchSettingsSettingsTagHelper SearchSettings { get; set; }

        /// <summary>
        /// The semantic search settings of the SmartBox.
        /// </summary>
        [HtmlAttributeNotBound]
        public GridSmartBoxSemanticSearchSettingsSettingsTagHelper SemanticSearchSettings { get; set; }

        /// <summary>
        /// The AI Assistant settings of the SmartBox.
        /// </summary>
        [HtmlAttributeNotBound]
        public GridSmartBoxAiAssistantSettingsSettingsTagHelper AiAssistantSettings { get; set; }

        /// <summary>
        /// The active mode of the SmartBox.
        /// </summary>
        public SmartBoxActiveMode? ActiveMode { get; set; }
    }
}
