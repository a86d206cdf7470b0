using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Kendo.Mvc.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The Tag Helper analog of <see cref="Kendo.Mvc.UI.PromptBox"/>.
    /// </summary>
    [HtmlTargetElement("kendo-promptbox")]
    [RestrictChildren("action-button", "end-affix-template", "file-select-button", "messages", "speech-to-text-button", "start-affix-template", "top-affix-template")]
    public class PromptBoxTagHelper : TagHelperBase, ITemplateComponent
    {
        /// <summary>
        /// Keys in Templates that SerializeTemplates looks up; they match the child tag names
        /// allowed by RestrictChildren, so renaming one tag without the other drops that template
        /// silently.
        /// </summary>
        private const string EndAffixTemplateName = "end-affix-template";
        private const string StartAffixTemplateName = "start-affix-template";
        private const string TopAffixTemplateName = "top-affix-template";

        public PromptBoxTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered first so nested tags (buttons, messages, affix templates)
            // can fill ActionButton, FileSelectButton, Messages and Templates before the base
            // class serializes settings.
            await output.GetChildContentAsync();
            
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Gets the dictionary with templates. 
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Returns only SerializeSettings; events and templates come from the separate overrides,
        /// which the base class is expected to merge.
        /// </summary>
        public override System.Collections.Generic.IDictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected override void WriteHtml(Microsoft.AspNetCore.Razor.TagHelpers.TagHelperOutput output)
        {
            // The id must exist before GenerateTag so the container and the initialization
            // script's Selector refer to the same element.
            GenerateId(output);

            var htmlAttributes = new Dictionary<string, object>();

            // Attributes start empty here, so nothing extra is added to the div besides what
            // GenerateTag produces for Id and Name.
            var container = Generator.GenerateTag("div", ViewContext, Id, Name, htmlAttributes);
            
            // The kendo-promptbox element is replaced by a plain div, which the client script
            // turns into the widget.
            output.TagName = "div";
            output.MergeAttributes(container);
        }

        protected override string GetInitializationScript() => Initializer.Initialize($"{Selector}", "PromptBox", Serialize());

        /// <summary>
        /// Specifies the blur event handler of the prompt box. Triggered when the user takes focus off the component.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnBlur { get; set; }

        /// <summary>
        /// Specifies the focus event handler of the prompt box. Triggered when the user focuses on the component.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnFocus { get; set; }

        /// <summary>
        /// Specifies the input event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnInput { get; set; }

        /// <summary>
        /// Specifies the inputBlur event handler of the prompt box. Triggered when the user takes focus off the textarea of the component.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnInputBlur { get; set; }

        /// <summary>
        /// Specifies the inputFocus event handler of the component. Triggered when the user focuses on the textarea of the component.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnInputFocus { get; set; }

        /// <summary>
        /// Specifies the valueChange event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnValueChange { get; set; }

        /// <summary>
        /// Specifies the multilineStateChange event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnMultilineStateChange { get; set; }

        /// <summary>
        /// Specifies the fileRemove event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnFileRemove { get; set; }

        /// <summary>
        /// Specifies the fileSelect event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnFileSelect { get; set; }

        /// <summary>
        /// Specifies the promptAction event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnPromptAction { get; set; }

        /// <summary>
        /// Specifies the speechToTextClick event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnSpeechToTextClick { get; set; }

        /// <summary>
        /// Specifies the speechToTextEnd event handler of the Speech To Text component.
        /// Method should accept two arguments - sender (the Speech To Text instance) and an event object.
        /// </summary>
        public string OnSpeechToTextEnd { get; set; }

        /// <summary>
        /// Specifies the speechToTextError event handler of the Speech To Text component.
        /// Method should accept two arguments - sender (the Speech To Text instance) and an event object.
        /// </summary>
        public string OnSpeechToTextError { get; set; }

        /// <summary>
        /// Specifies the speechToTextResult event handler of the Speech To Text component.
        /// Method should accept two arguments - sender (the Speech To Text instance) and an event object.
        /// </summary>
        public string OnSpeechToTextResult { get; set; }

        /// <summary>
        /// Specifies the speechToTextStart event handler of the speech to text component.
        /// Method should accept two arguments - sender (the Speech To Text instance) and an event object.
        /// </summary>
        public string OnSpeechToTextStart { get; set; }

        /// <summary>
        /// Specifies the kendoKeydown event handler of the prompt box.
        /// Method should accept two arguments - sender (the Prompt Box instance) and an event object.
        /// </summary>
        public string OnKendoKeydown { get; set; }       

        /// <summary>
        /// Only handlers with a value are emitted, so an unset or empty handler name leaves the
        /// event off the client config rather than sending an empty handler.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var result = new Dictionary<string, object>();
            
            if (OnBlur.HasValue()) { result["blur"] = CreateHandler(OnBlur); }
            if (OnFocus.HasValue()) { result["focus"] = CreateHandler(OnFocus); }
            if (OnInput.HasValue()) { result["input"] = CreateHandler(OnInput); }
            if (OnInputBlur.HasValue()) { result["inputBlur"] = CreateHandler(OnInputBlur); }
            if (OnInputFocus.HasValue()) { result["inputFocus"] = CreateHandler(OnInputFocus); }
            if (OnValueChange.HasValue()) { result["valueChange"] = CreateHandler(OnValueChange); }
            if (OnMultilineStateChange.HasValue()) { result["multilineStateChange"] = CreateHandler(OnMultilineStateChange); }
            if (OnFileRemove.HasValue()) { result["fileRemove"] = CreateHandler(OnFileRemove); }
            if (OnFileSelect.HasValue()) { result["fileSelect"] = CreateHandler(OnFileSelect); }
            if (OnPromptAction.HasValue()) { result["promptAction"] = CreateHandler(OnPromptAction); }
            if (OnSpeechToTextClick.HasValue()) { result["speechToTextClick"] = CreateHandler(OnSpeechToTextClick); }
            if (OnSpeechToTextEnd.HasValue()) { result["speechToTextEnd"] = CreateHandler(OnSpeechToTextEnd); }
            if (OnSpeechToTextError.HasValue()) { result["speechToTextError"] = CreateHandler(OnSpeechToTextError); }
            if (OnSpeechToTextResult.HasValue()) { result["speechToTextResult"] = CreateHandler(OnSpeechToTextResult); }
            if (OnSpeechToTextStart.HasValue()) { result["speechToTextStart"] = CreateHandler(OnSpeechToTextStart); }
            if (OnKendoKeydown.HasValue()) { result["kendoKeydown"] = CreateHandler(OnKendoKeydown); }
        
            return result;
        }
    
        /// <summary>
        /// The configuration settings for the action buttons used to execute actions in the prompt box.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxActionButtonSettingsTagHelper ActionButton { get; set; }

        /// <summary>
        /// Toggles the enabled state of the PromptBox component.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Defines a named JavaScript function that can be used as a template.
        /// </summary>
        public string EndAffixTemplateHandler { get; set; }

        /// <summary>
        /// The configuration settings for the file select button.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxFileSelectButtonSettingsTagHelper FileSelectButton { get; set; }

        /// <summary>
        /// Sets the fill mode of the PromptBox component.
        /// </summary>
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Specifies the PromptBox component loading state.
        /// </summary>
        public bool? Loading { get; set; }

        /// <summary>
        /// The maximum height of the textarea of the component.
        /// </summary>
        public double? MaxTextAreaHeight { get; set; }

        /// <summary>
        /// Messages shown in the PromptBox component.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxMessagesSettingsTagHelper Messages { get; set; }

        /// <summary>
        /// Defines the PromptBox component mode. The available modes are "singleLine", "multiLine" and "multiLineAuto".
        /// </summary>
        public PromptBoxMode? Mode { get; set; }

        /// <summary>
        /// Specifies the PromptBox placeholder text.
        /// </summary>
        public string Placeholder { get; set; }

        /// <summary>
        /// Configures the readonly state of the PromptBox component.
        /// </summary>
        public bool? Readonly { get; set; }

        /// <summary>
        /// The number of rows of the textarea of the PromptBox component.
        /// </summary>
        public double? Rows { get; set; }

        /// <summary>
        /// The configuration settings for the speech to text button.
        /// </summary>
        [HtmlAttributeNotBound]
        public PromptBoxSpeechToTextButtonSettingsTagHelper SpeechToTextButton { get; set; }

        /// <summary>
        /// Defines a named JavaScript function that can be used as a template.
        /// </summary>
        public string StartAffixTemplateHandler { get; set; }

        /// <summary>
        /// Specifies the PromptBox title text. This will add a label and an aria-labelledby attribute.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Defines a named JavaScript function that can be used as a template.
        /// </summary>
        public string TopAffixTemplateHandler { get; set; }

        /// <summary>
        /// The value of the PromptBox component.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Each setting is written only when set, so the client keeps its own default for anything
        /// omitted; nullable bools let an explicit false still be sent.
        /// </summary>
        protected override Dictionary<string, object> SerializeSettings()
        {
            var result = base.SerializeSettings();

            if (ActionButton != null)
            {
                var actionButton = ActionButton.Serialize();
                // An ActionButton child with no attributes set is skipped rather than sent as an
                // empty object.
                if (actionButton.Any())
                {
                    result["actionButton"] = actionButton;
                }
            }

            if (Enable.HasValue) { result["enable"] = Enable; }
            // A handler set through the attribute is written here; SerializeTemplates writes the
            // same "endAffixTemplate" key from a child tag, and which one wins depends on the base
            // class's merge order.
            if (EndAffixTemplateHandler.HasValue()) { result["endAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = EndAffixTemplateHandler}; }

            if (FileSelectButton != null)
            {
                var fileSelectButton = FileSelectButton.Serialize();
                // A button object is sent only when it has settings and is not explicitly
                // disabled. With Enabled false, the value false replaces the object, so the client
                // turns the button off even when other settings were given. With no settings and
                // Enabled unset, nothing is sent.
                if (fileSelectButton.Any() && (!FileSelectButton.Enabled.HasValue || FileSelectButton.Enabled.Value == true))
                {
                    result["fileSelectButton"] = fileSelectButton;
                } else if (FileSelectButton.Enabled.HasValue)
                {
                    // This inner check is always true when reached, since the true case with
                    // settings was taken above. With Enabled true but no settings, nothing is
                    // sent.
                    if (FileSelectButton.Enabled.Value != true)
                    {
                        result["fileSelectButton"] = FileSelectButton.Enabled;
                    }
                }
            }
            
            // Enum values go through Serialize so the client receives its own string form, not the
            // C# enum name.
            if (FillMode.HasValue) { result["fillMode"] = FillMode.Serialize(); }
            if (Loading.HasValue) { result["loading"] = Loading; }
            if (MaxTextAreaHeight.HasValue) { result["maxTextAreaHeight"] = MaxTextAreaHeight; }

            if (Messages != null)
            {
                var messages = Messages.Serialize();
                if (messages.Any())
                {
                    result["messages"] = messages;
                }
            }

            if (Mode.HasValue) { result["mode"] = Mode.Serialize(); }
            if (Placeholder.HasValue()) { result["placeholder"] = Placeholder; }
            if (Readonly.HasValue) { result["readonly"] = Readonly; }
            if (Rows.HasValue) { result["rows"] = Rows; }

            if (SpeechToTextButton != null)
            {
                var speechToTextButton = SpeechToTextButton.Serialize();
                // Same rule as the file select button: an explicit false is sent as the bare value
                // false in place of the settings object.
                if (speechToTextButton.Any() && (!SpeechToTextButton.Enabled.HasValue || SpeechToTextButton.Enabled.Value == true))
                {
                    result["speechToTextButton"] = speechToTextButton;
                } else if (SpeechToTextButton.Enabled.HasValue)
                {
                    if (SpeechToTextButton.Enabled.Value != true)
                    {
                        result["speechToTextButton"] = SpeechToTextButton.Enabled;
                    }
                }
            }
            
            // Start and top affix handlers follow the same key-collision rule as endAffixTemplate.
            if (StartAffixTemplateHandler.HasValue()) { result["startAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = StartAffixTemplateHandler}; }
            if (Title.HasValue()) { result["title"] = Title; }
            if (TopAffixTemplateHandler.HasValue()) { result["topAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = TopAffixTemplateHandler}; }
            if (Value.HasValue()) { result["value"] = Value; }
            
            return result;
        }

        /// <summary>
        /// Template function names come from the affix child tags via Templates; a missing key
        /// simply omits that template.
        /// </summary>
        protected override Dictionary<string, object> SerializeTemplates()
        {
            var result = new Dictionary<string, object>();

            if (Templates.TryGetValue(EndAffixTemplateName, out string endAffixTemplateFunctionName))
            {
                result["endAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = endAffixTemplateFunctionName };
            }

            if (Templates.TryGetValue(StartAffixTemplateName, out string startAffixTemplateFunctionName))
            {
                result["startAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = startAffixTemplateFunctionName };
            }

            if (Templates.TryGetValue(TopAffixTemplateName, out string topAffixTemplateFunctionName))
            {
                result["topAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = topAffixTemplateFunctionName };
            }

            return result;
        }
    }
}
