/*
 * Renders the kendo-inlineaiprompt tag as an empty div and writes the script that starts the
 * InlineAIPrompt widget on it. ProcessAsync renders the child content first, so the output-actions
 * and commands child tags can attach themselves to OutputActions and Commands. Only after that
 * does the base class run. The settings and event dictionaries built here both come from this
 * tag's own properties plus those two children. Every option is optional, and each is written only
 * when it has been set.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.TagHelpers;

    /// <summary>
    /// Represents the &lt;kendo-inlineaiprompt&gt; tag helper.
    /// </summary>
    [HtmlTargetElement("kendo-inlineaiprompt")]
    [RestrictChildren("output-actions", "commands")]
    public class InlineAIPromptTagHelper : TagHelperBase
    {
        public InlineAIPromptTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public EditorAISettingsCommandsTagHelper Commands { get; set; }

        public bool? Enable { get; set; }

        public bool? Readonly { get; set; }

        public bool? EncodedPromptOutputs { get; set; }

        public string Placeholder { get; set; }

        public bool? IsStreaming { get; set; }

        public string SystemPrompt { get; set; }

        public string ResponseTemplateHandler { get; set; }

        public bool? SpeechToText { get; set; }

        public string Service { get; set; }

        [HtmlAttributeNotBound]
        public InlineAIPromptOutputActionsTagHelper OutputActions { get; set; }

        public string OnPromptRequest { get; set; }

        public string OnPromptResponse { get; set; }

        public string OnPromptRequestCancel { get; set; }

        public string OnCommandExecute { get; set; }

        public string OnOutputAction { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves to this tag while the content renders.
            await output.GetChildContentAsync();

            // Runs only after the children have attached, so whatever the base writes from this
            // tag sees OutputActions and Commands already filled in.
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id must be generated first because GenerateTag reads Id; the empty dictionary
            // gives the div no extra attributes.
            GenerateId(output);

            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> {  });

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Copies the attributes of the generated tag onto the output div.
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // InlineAIPrompt is the name of the client widget that the script starts.
            return Initializer.Initialize(Selector, "InlineAIPrompt", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Each handler goes in under its client event name only when it is set, so with no
            // handlers the result is an empty dictionary; CreateHandler wraps the string the same
            // way for every event.
            var events = new Dictionary<string, object>();

            if (OnPromptRequest.HasValue())
            {
                events["promptRequest"] = CreateHandler(OnPromptRequest);
            }

            if (OnPromptResponse.HasValue())
            {
                events["promptResponse"] = CreateHandler(OnPromptResponse);
            }

            if (OnPromptRequestCancel.HasValue())
            {
                events["promptRequestCancel"] = CreateHandler(OnPromptRequestCancel);
            }

            if (OnCommandExecute.HasValue())
            {
                events["commandExecute"] = CreateHandler(OnCommandExecute);
            }

            if (OnOutputAction.HasValue())
            {
                events["outputAction"] = CreateHandler(OnOutputAction);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Enable.HasValue)
            {
                // Nullable flags are tested for presence, not truth: Enable=false is written as
                // enable: false, while an unset Enable leaves the key out.
                settings["enable"] = Enable;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            if (EncodedPromptOutputs.HasValue)
            {
                settings["encodedPromptOutputs"] = EncodedPromptOutputs;
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (IsStreaming.HasValue)
            {
                settings["isStreaming"] = IsStreaming;
            }

            if (SystemPrompt.HasValue())
            {
                // The system prompt and the response template are both wrapped in a
                // ClientHandlerDescriptor with the string as HandlerName, instead of being written
                // as a plain string like placeholder or service.
                settings["systemPrompt"] = new ClientHandlerDescriptor { HandlerName = SystemPrompt };
            }

            if (ResponseTemplateHandler.HasValue())
            {
                settings["responseTemplate"] = new ClientHandlerDescriptor { HandlerName = ResponseTemplateHandler };
            }

            if (SpeechToText.HasValue)
            {
                settings["speechToText"] = SpeechToText;
            }

            if (Service.HasValue())
            {
                settings["service"] = Service;
            }

            // Output actions go out as a list with one dictionary per child tag; an empty or
            // missing collection leaves the key out.
            if (OutputActions != null && OutputActions.Any())
            {
                settings["outputActions"] = OutputActions.Select(item => item.Serialize()).ToList();
            }

            if (Commands != null && Commands.Any())
            {
                // Commands serializes itself as a whole, unlike the output actions, which
                // serialize item by item.
                settings["commands"] = Commands.Serialize();
            }

            return settings;
        }
    }
}
