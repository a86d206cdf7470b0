using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Binds the self-closing speech-to-text-button element inside ai-assistant-settings; it
    /// renders no markup of its own.
    /// </summary>
    [HtmlTargetElement("speech-to-text-button", ParentTag = "ai-assistant-settings", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Initializes the GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsTagHelper class.</summary>
        public GridSmartBoxAiAssistantSettingsSpeechToTextButtonSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Registers with the enclosing ai-assistant-settings helper; outside it the element is
        /// ignored, and a second one replaces the first.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(GridSmartBoxAiAssistantSettingsSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                var parent = context.Items[parentType] as GridSmartBoxAiAssistantSettingsSettingsTagHelper;

                parent.SpeechToTextButton = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// If set to false, the Speech To Text button will be hidden.
        public bool? Enabled { get; set; }

        /// Determines how the Speech To Text button will send the transcribed text.<br /><br />The available options are:
        /// * `Send` &mdash; The transcribed text will be sent to the service.
        /// * `Replace` &mdash; The transcribed text will replace the content of the SmartBox component and no request to the service will be sent.
        public string IntegrationMode { get; set; }

        /// Determines the language to be used by the speech recognition service.
        public string Lang { get; set; }

        /// Determines whether the speech recognition service should continue to allow speech input after the user stops speaking.
        public bool? Continuous { get; set; }

        /// Determines whether the SmartBox input should be updated with intermediate speech-to-text recognition results.<br /><br />When set to true, the results are yielded while the conversion is in progress. When set to false, the SmartBox input is updated only when the final result is available.
        public bool? InterimResults { get; set; }

        /// Specifies the maximum number of speech recognition alternatives that can be returned for a portion of speech.
        public double? MaxAlternatives { get; set; }

        /// <summary>
        /// Enabled is not written here; the parent decides from it whether to send this dictionary.
        /// Each option is emitted only when set, so for example Lang left empty lets the
        /// recognition service use its default language, and Continuous=false is still sent because
        /// only null is skipped.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();
            if (IntegrationMode?.HasValue() ?? false)
            {
                settings["integrationMode"] = IntegrationMode;
            }
            if (Lang?.HasValue() ?? false)
            {
                settings["lang"] = Lang;
            }
            if (Continuous.HasValue)
            {
                settings["continuous"] = Continuous;
            }
            if (InterimResults.HasValue)
            {
                settings["interimResults"] = InterimResults;
            }
            if (MaxAlternatives.HasValue)
            {
                settings["maxAlternatives"] = MaxAlternatives;
            }

            return settings;
        }
    }
}
