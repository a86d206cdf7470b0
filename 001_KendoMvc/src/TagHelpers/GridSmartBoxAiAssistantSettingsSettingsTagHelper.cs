using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// A tag helper for Kendo.Mvc.UI.SmartBoxAiAssistantSettings used in TagHelpers for ASP.​NET Core
    [HtmlTargetElement("ai-assistant-settings", ParentTag = "smart-box", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    [RestrictChildren("history", "service", "speech-to-text-button")]
    public class GridSmartBoxAiAssistantSettingsSettingsTagHelper : TagHelperChildBase
    {
        /// Specifies pre-defined requests for the AI Assistant.
        public string[] PromptSuggestions { get; set; }

        /// <summary>Initializes the GridSmartBoxAiAssistantSettingsSettingsTagHelper class.</summary>
        public GridSmartBoxAiAssistantSettingsSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing smart-box helper through context.Items; a repeated element
        /// overwrites the earlier one.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxSettingsTagHelper;

                parent.AiAssistantSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();
            // A null or empty array is left out so the widget keeps its own suggestions.
            if (PromptSuggestions?.Length > 0)
            {
                settings["promptSuggestions"] = PromptSuggestions;
            }

            return settings;
        }

        /// If set to false, the AI Assistant will be hidden when opening it.
        public bool? Enabled { get; set; }

        /// Sets the placeholder text of the SmartBox.
        public string Placeholder { get; set; }

        /// The configuration settings for the history of the AI Assistant.
        [HtmlAttributeNotBound]
        public GridSmartBoxAiAssistantSettingsHistorySettingsTagHelper History { get; set; }

        /// Sets the URL of the service where the AI Assistant Panel requests the data.
        [HtmlAttributeName("service")]
        public string ServiceValue { get; set; }

        /// Sets the configuration settings for the service where the AI Assistant Panel requests the data.
        [HtmlAttributeNotBound]
        public GridSmartBoxAiAssistantSettingsServiceSettingsTagHelper Service { get; set; }

        /// The configuration settings for the speech to text button of the AI Assistant.
        [HtmlAttributeNotBound]
        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsTagHelper SpeechToTextButton { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }
            if (Placeholder?.HasValue() ?? false)
            {
                settings["placeholder"] = Placeholder;
            }
            if (History != null)
            {
                var historyObject = History.Serialize();
                // A history element with at least one option is sent as an object unless it is
                // explicitly disabled; Enabled=false always becomes a bare false, dropping size
                // and timestamp format. An enabled element with no options adds nothing.
                if (historyObject.Any() && (!History.Enabled.HasValue || History.Enabled.Value))
                {
                    settings["history"] = historyObject;
                }
                else if (History.Enabled.HasValue && !History.Enabled.Value)
                {
                    settings["history"] = History.Enabled;
                }
            }
            // The service attribute string takes precedence over a nested service element, which
            // is then ignored entirely.
            if (ServiceValue?.HasValue() ?? false)
            {
                settings["service"] = ServiceValue;
            }
            else if (Service != null)
            {
                var serviceObject = Service.Serialize();
                // A nested service with no url, data or headers adds no key at all.
                if (serviceObject.Any())
                {
                    settings["service"] = serviceObject;
                }
            }
            if (SpeechToTextButton != null)
            {
                var speechToTextButtonObject = SpeechToTextButton.Serialize();
                // With options set and not disabled, the button settings go out as an object.
                if (speechToTextButtonObject.Any() && (!SpeechToTextButton.Enabled.HasValue || SpeechToTextButton.Enabled.Value))
                {
                    settings["speechToTextButton"] = speechToTextButtonObject;
                }
                else if (SpeechToTextButton.Enabled.HasValue && !SpeechToTextButton.Enabled.Value)
                {
                    settings["speechToTextButton"] = SpeechToTextButton.Enabled;
                }
            }

            return settings;
        }
    }
}
