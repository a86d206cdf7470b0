using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the server-side InlineAIPrompt widget.
    /// </summary>
    public class InlineAIPrompt : WidgetBase
    {
        /// <summary>
        /// Always non-null. It is serialized only when it reports a value, so an empty descriptor
        /// sends nothing.
        /// </summary>
        public ClientHandlerDescriptor SystemPrompt { get; set; } = new ClientHandlerDescriptor();
        public List<EditorAICommandSettings> Commands { get; set; } = new List<EditorAICommandSettings>();

        public AIPromptServiceSettings Service { get; } = new AIPromptServiceSettings();

        /// <summary>
        /// Initializes a new instance of the <see cref="InlineAIPrompt"/> class.
        /// </summary>
        public InlineAIPrompt(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;

            // Sub-settings are created here because Serialize calls ToJson and Select on them
            // without null checks. Setting one of them to null makes Serialize throw.
            Messages = new InlineAIPromptMessagesSettings();
            Popup = new InlineAIPromptPopupSettings();
            SpeechToText = new InlineAIPromptSpeechToTextSettings();
            OutputActions = new List<InlineAIPromptOutputAction>();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The configuration settings for the actions that can be performed on the AI-generated prompt output.
        /// </summary>
        public List<InlineAIPromptOutputAction> OutputActions { get; set; }

        /// <summary>
        /// If set to `false`, the widget is disabled and cannot be interacted with. Use this option to set the enclosed native input to its `disabled` state.
        ///
        /// @default true
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// If set to `true`, the prompt textarea is disabled so that the user cannot edit the text in it. Use this option to set the enclosed native input to its `readonly` state.
        ///
        /// @default false
        /// </summary>
        public bool? Readonly { get; set; }

        /// <summary>
        /// If set to `false`, the prompt outputs content isn't HTML-escaped.
        ///
        /// @default true
        /// </summary>
        public bool? EncodedPromptOutputs { get; set; }

        /// <summary>
        /// Sets the placeholder text which is displayed when the prompt textarea is empty. Use it as a hint for the end-user to provide query details.
        ///
        /// @default null
        /// </summary>
        public string Placeholder { get; set; }

        /// <summary>
        /// Configures the widget [popup]({% slug overview_inlineaiprompt_popup %}) which displays the command menu if you type `/` or a `SystemPrompt` is provided.
        /// </summary>
        public InlineAIPromptPopupSettings Popup { get; set; }

        /// <summary>
        /// Configures the [speech to text]({% slug overview_inlineaiprompt_speechtotext %}) module. To use it, the end user should have an **up-to-date Google Chrome, Safari, or Microsoft Edge browser** installed.
        /// </summary>
        public InlineAIPromptSpeechToTextSettings SpeechToText { get; set; }

        /// <summary>
        /// Defines a [client-side template]({% slug widgettemplates_aiprompt %}) by passing an HTML fragment as a string. This is useful when the prompt output response embeds external content such as images, rich text, code, and custom markup.
        /// </summary>
        public string ResponseTemplate { get; set; }

        /// <summary>
        /// Defines a [client-side template written in a script element ]({% slug widgettemplates_aiprompt %}#response-template) by indicating its id. Applies when you use the native AIPrompt service option. This is useful when the prompt output response embeds external content such as images, rich text, code, and custom markup.
        /// </summary>
        public string ResponseTemplateId { get; set; }

        /// <summary>
        /// Defines a [client-side template written in a standalone JS function]({% slug widgettemplates_aiprompt %}#response-template) by passing its string name. Applies when you use the native AIPrompt service option. This is useful when the prompt output response embeds external content such as images, rich text, code, and custom markup.
        /// </summary>
        public string ResponseTemplateHandler { get; set; }

        /// <summary>
        /// Defines whether the retrieved prompt output is streamed and goes through multiple partial content responses. This boolean setting follows two distinct use cases for best handling.
        ///
        /// Depending on the chosen [service type]({% slug definingservicetypes_aiprompt %}), it handles additional stream-specific logic to render HTML content. This allows for displaying responses as they are returned instead of waiting for the full response to complete.
        ///
        /// @default false
        /// </summary>
        public bool? IsStreaming { get; set; }

        /// <summary>
        /// Configures the [UI labels and messages]({% slug builtinlocalization_ai %}) that are used by the .NET AI Prompt widget.
        /// </summary>
        public InlineAIPromptMessagesSettings Messages { get; set; }

        /// <summary>
        /// Writes the initialization script of the widget
        /// </summary>
        /// <param name="writer">A writer that is used to create the initialization script</param>
        public override void WriteInitializationScript(TextWriter writer)
        {
            // The options dictionary goes to the initializer first; the base call then appends
            // whatever script the base class writes.
            writer.Write(Initializer.Initialize(Selector, "InlineAIPrompt", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// Serializes the current instance into <see cref="IDictionary{String,Object}"> dictionary</see>.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of Events so client handlers travel with the options; an option
            // written below overwrites an event stored under the same key.
            var json = new Dictionary<string, object>(Events);

            // Nullable flags are written only when set, so unset ones fall back to the client
            // defaults.
            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (EncodedPromptOutputs.HasValue)
            {
                json["encodedPromptOutputs"] = EncodedPromptOutputs;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            // Nested settings are sent only when they produce at least one key; an empty object
            // would still replace the client defaults.
            var popupOptions = Popup.ToJson();
            if (popupOptions.Any())
            {
                json["popup"] = popupOptions;
            }

            // The settings' own Serialize never writes Enabled. If any other speech option is set,
            // the object is sent without it. Only when none is set does Enabled = true go out as
            // the bare value `true`.
            var speechToTextOptions = SpeechToText.ToJson();
            if (speechToTextOptions.Any())
            {
                json["speechToText"] = speechToTextOptions;
            }
            else if (SpeechToText.Enabled)
            {
                json["speechToText"] = SpeechToText.Enabled;
            }

            // Only one responseTemplate is sent. ResponseTemplateId wins, then ResponseTemplate,
            // then ResponseTemplateHandler. The id becomes a client expression that reads the
            // element's markup, e.g. "tpl" gives jQuery('#tpl').html().
            if (!string.IsNullOrEmpty(ResponseTemplateId))
            {
                json["responseTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = string.Format("jQuery('#{0}').html()", ResponseTemplateId)
                };
            }
            else if (!string.IsNullOrEmpty(ResponseTemplate))
            {
                json["responseTemplate"] = ResponseTemplate;
            }
            else if (!string.IsNullOrEmpty(ResponseTemplateHandler))
            {
                json["responseTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = ResponseTemplateHandler
                };
            }

            if (IsStreaming.HasValue)
            {
                json["isStreaming"] = IsStreaming;
            }

            if (SystemPrompt.HasValue())
            {
                json["systemPrompt"] = SystemPrompt;
            }

            var inlineAIPromptMessagesJson = Messages.ToJson();
            if (inlineAIPromptMessagesJson.Any())
            {
                json["messages"] = inlineAIPromptMessagesJson;
            }

            // The projection is deferred. Any() calls Serialize on the first action, and every
            // later enumeration of the stored sequence calls it again for each action.
            var outputActions = OutputActions.Select(outputAction => outputAction.Serialize());
            if (outputActions.Any())
            {
                json["outputActions"] = outputActions;
            }

            // Commands is also deferred, so the same repeat-call rule applies here.
            var commands = Commands.Select(command => command.Serialize());
            if (commands.Any())
            {
                json["commands"] = commands;
            }

            // Service is get-only and always present, so it is emitted only when it yields keys.
            var serviceSettings = Service.ToJson();
            if (serviceSettings.Any())
            {
                json["service"] = serviceSettings;
            }

            return json;
        }

        /// <summary>
        /// Markup is written before the base call, which writes the initialization code after it.
        /// </summary>
        protected override void WriteHtml(TextWriter writer)
        {
            //writes the content of the widget
            new InlineAIPromptHtmlBuilder(this)
                .Build()
                .WriteTo(writer);

            //writes the initialization code
            base.WriteHtml(writer);
        }
    }

    /// <summary>
    /// Represents the output action configuration of the InlineAIPrompt.
    /// </summary>
    public class InlineAIPromptOutputAction : OutputActionBase
    {
        /// <summary>
        /// Initializes a new instance of the InlineAIPromptOutputAction class.
        /// </summary>
        public InlineAIPromptOutputAction() : base()
        {
            // The icon settings are get-only and created here, so Serialize can always call ToJson
            // on them.
            IconSettings = new InlineAIPromptOutputActionIconSettings();
        }

        /// <summary>
        /// Initializes a new instance of the InlineAIPromptOutputAction class.
        /// </summary>
        /// <param name="outputActionType">The value of the outputActionType.</param>
        public InlineAIPromptOutputAction(InlineAIPromptOutputActionType outputActionType) : this()
        {
            // Chains to the parameterless constructor so IconSettings exists before the type is
            // assigned.
            OutputActionType = outputActionType;
        }

        /// <summary>
        /// Configures the `icon` of the output action button.
        /// </summary>
        public InlineAIPromptOutputActionIconSettings IconSettings { get; }

        /// <summary>
        /// Specifies the `command`of the output action button.
        /// </summary>
        public InlineAIPromptOutputActionType? OutputActionType { get; set; }
        /// <summary>
        /// Starts from the base settings. The icon is added only when it has keys, and the command
        /// only when a type is set.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var json = SerializeSettings();

            var icon = IconSettings.ToJson();

            if (icon.Any())
            {
                json["icon"] = icon;
            }

            if (OutputActionType.HasValue)
            {
                json["command"] = OutputActionType.Value.Serialize();
            }

            return json;
        }
    }

    /// <summary>
    /// Each label is written only when set; unset labels keep the client's built-in text.
    /// </summary>
    public class InlineAIPromptMessagesSettings : JsonObject
    {
        public InlineAIPromptMessagesSettings()
        {
        }

        /// <summary>
        /// Defines the `title` attribute of the prompt "Send" button.
        /// </summary>
        public string PromptSend { get; set; }

        /// <summary>
        /// Defines the `title` attribute of the "Stop" button which aborts the ongoing output retrieval.
        /// </summary>
        public string StopOutputRetrieval { get; set; }

        /// <summary>
        /// Defines the `dialog` title of the commands menu.
        /// </summary>
        public string CommandsMenu { get; set; }

        /// <summary>
        /// Defines the `title` attribute of the **Retry** output action button.
        /// </summary>
        public string RetryOutputAction { get; set; }

        /// <summary>
        /// Defines the `title` attribute of the **Copy** output action button.
        /// </summary>
        public string CopyOutputAction { get; set; }

        /// <summary>
        /// Defines the `title` attribute of the **Discard** output action button.
        /// </summary>
        public string DiscardOutputAction { get; set; }
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (PromptSend.HasValue())
            {
                json["promptSend"] = PromptSend;
            }

            if (StopOutputRetrieval.HasValue())
            {
                json["stopOutputRetrieval"] = StopOutputRetrieval;
            }

            if (CommandsMenu.HasValue())
            {
                json["commandsMenu"] = CommandsMenu;
            }

            if (RetryOutputAction.HasValue())
            {
                json["retryOutputAction"] = RetryOutputAction;
            }

            if (CopyOutputAction.HasValue())
            {
                json["copyOutputAction"] = CopyOutputAction;
            }

            if (DiscardOutputAction.HasValue())
            {
                json["discardOutputAction"] = DiscardOutputAction;
            }
        }
    }

    /// <summary>
    /// Width and height are sent only when set, so the client sizes the popup otherwise.
    /// </summary>
    public class InlineAIPromptPopupSettings : JsonObject
    {
        /// <summary>
        /// Configures the `popup` [animation]({% slug popup_animations %}).
        /// </summary>
        public PopupAnimation Animation { get; set; } = new PopupAnimation();
        public InlineAIPromptPopupSettings()
        {
        }

        /// <summary>
        /// Sets the widget `popup` width.
        ///
        /// @default null
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Sets the popup height.
        ///
        /// @default null
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// Specifies the CSS selector of the DOM element to which to append the inner popup element.
        ///
        /// @default null
        /// </summary>
        public string AppendTo { get; set; }
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }

            if (AppendTo.HasValue())
            {
                json["appendTo"] = AppendTo;
            }

            // The "animation" entry is lifted out of the animation JSON so that key is not nested
            // twice. With no keys and animation disabled, false turns it off. With no keys and
            // animation enabled, nothing is sent.
            var animationJson = Animation.ToJson();
            if (animationJson.Keys.Any())
            {
                json["animation"] = animationJson["animation"];
            }
            else if (!Animation.Enabled)
            {
                json["animation"] = false;
            }
        }
    }

    public class InlineAIPromptSpeechToTextSettings : JsonObject
    {

        /// <summary>
        /// Enabled defaults to false; the widget's Serialize reads it to decide whether to send
        /// `true`.
        /// </summary>
        public InlineAIPromptSpeechToTextSettings()
        {
            Enabled = false;
        }

        /// <summary>
        /// If set to `true`, the widget will enable the built-in speech to text functionality. Setting a `true` value here will set the `continuous` and `interimResults` to `true` respectively.
        ///
        /// @default false
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Defines the integration mode where to place the speech to text button.  The default mode (value `"attached"`) places the microphone button inside the `textarea` element.
        ///
        /// Setting the value to any other mode within the array, e.g., `["button"]`, positions the speech to text button inside the `toolbar`.
        ///
        /// Passes as an Array to allow integration into multiple locations. The property is case-sensitive.
        /// </summary>
        public string IntegrationMode { get; set; }

        /// <summary>
        /// Specifies the language which the speech to text action recognizes.
        ///
        /// For more information on how to allow the information to work as expected with lang attributes check this [help article](https://www.w3.org/International/articles/language-tags/).
        ///
        /// @default "en-US"
        /// </summary>
        public string Lang { get; set; }

        /// <summary>
        /// Takes any truthy value and will continuously push transcribed content in the `textarea` element. Will end the current transcribing by clicking its recording action button again.
        ///
        /// Defines whether to capture a single (`false`) or continuous (`true`) recognition sessions.
        ///
        /// @default false
        /// </summary>
        public bool? Continuous { get; set; }

        /// <summary>
        /// If truthy, controls whether interim results will be returned. Meaning the widget pushes and visualizes in real time partial unfinished content while the current transcribing is in progress. Offers a before/after comparison of the actual recorded content.
        ///
        /// @default false
        /// </summary>
        public bool? InterimResults { get; set; }

        /// <summary>
        /// The number of speech recognized words which the recognition algorithm returns with each recorded session.
        ///
        /// @default 1
        /// </summary>
        public double? MaxAlternatives { get; set; }
        /// <summary>
        /// Enabled is deliberately absent from this method; only the recognition options are
        /// written.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (IntegrationMode.HasValue())
            {
                json["integrationMode"] = IntegrationMode;
            }

            if (Lang.HasValue())
            {
                json["lang"] = Lang;
            }

            if (Continuous.HasValue)
            {
                json["continuous"] = Continuous;
            }

            if (InterimResults.HasValue)
            {
                json["interimResults"] = InterimResults;
            }

            if (MaxAlternatives.HasValue)
            {
                json["maxAlternatives"] = MaxAlternatives;
            }
        }
    }
}
