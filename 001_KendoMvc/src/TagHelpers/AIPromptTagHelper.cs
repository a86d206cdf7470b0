/*
 * Renders the AI prompt's host div and the script that turns it into the client widget.
 * ProcessAsync first runs the child content, during which child tags such as prompt-text-area
 * assign themselves to the HtmlAttributeNotBound properties; only then does base processing run,
 * and these overrides plug into it. SerializeSettings adds to the base settings only the options
 * that were set, and SerializeEvents maps each On* handler name to its client event. Attributes
 * left unset therefore leave the client defaults in force.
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
    /// Represents the &lt;kendo-aiprompt&gt; tag helper; its child tags fill the views, outputs, toolbar items and output actions.
    /// </summary>
    [HtmlTargetElement("kendo-aiprompt")]
    [RestrictChildren("messages", "prompt-text-area", "prompt-outputs", "toolbar-items", "views", "output-actions")]
    public class AIPromptTagHelper : TagHelperBase
    {
        public AIPromptTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
        }

        /// <summary>
        /// Whatever value it holds is written by its runtime type: an int as a number, a string
        /// quoted.
        /// </summary>
        public object ActiveView { get; set; }

        public bool? EncodedPromptOutputs { get; set; }

        public bool? ShowOutputSubtitleTooltip { get; set; }

        public bool? ShowOutputRating { get; set; }

        public string Service { get; set; }

        /// <summary>
        /// These are names of client functions. SerializeSettings wraps them in
        /// ClientHandlerDescriptor, so OutputTemplateHandler="myTemplate" is written as
        /// "outputTemplate":myTemplate, a reference rather than a string.
        /// </summary>
        public string OutputTemplateHandler { get; set; }

        public string PromptSuggestionItemTemplateHandler { get; set; }

        /// <summary>
        /// Only null is skipped, so an empty array is still written, as [].
        /// </summary>
        public string[] PromptSuggestions { get; set; }

        public bool? SpeechToText { get; set; }

        [HtmlAttributeNotBound]
        public AIPromptMessagesSettingsTagHelper Messages { get; set; }

        /// <summary>
        /// Set by the prompt-text-area child tag while the child content runs.
        /// </summary>
        [HtmlAttributeNotBound]
        public AIPromptPromptTextAreaSettingsTagHelper PromptTextArea { get; set; }

        [HtmlAttributeNotBound]
        public AIPromptPromptOutputsTagHelper PromptOutputs { get; set; }

        [HtmlAttributeNotBound]
        public AIPromptToolbarItemsTagHelper ToolbarItems { get; set; }

        [HtmlAttributeNotBound]
        public AIPromptViewsTagHelper Views { get; set; }

        [HtmlAttributeNotBound]
        public AIPromptOutputActionsTagHelper OutputActions { get; set; }

        public string OnPromptRequest { get; set; }

        public string OnCommandExecute { get; set; }

        public string OnPromptResponse { get; set; }

        public string OnOutputRatingChange { get; set; }

        public string OnOutputCopy { get; set; }

        public string OnPromptRequestCancel { get; set; }

        public string OnPromptSuggestionClick { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags hand themselves to this tag while the content renders.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs before Id is read for the tag below.
            GenerateId(output);

            // An empty attribute dictionary leaves only id and name, each set only when not empty.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object> {  });

            output.TagName = "div";
            // Forces an end tag, so even <kendo-aiprompt /> renders <div ...></div>.
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // With JavaScriptInitializer this becomes
            // kendo.syncReady(function(){jQuery(selector).kendoAIPrompt({...});});.
            return Initializer.Initialize(Selector, "AIPrompt", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Keys are the client event names; an unset handler adds no key, so with no handlers
            // set the dictionary stays empty.
            var events = new Dictionary<string, object>();

            if (OnPromptRequest.HasValue())
            {
                events["promptRequest"] = CreateHandler(OnPromptRequest);
            }

            if (OnCommandExecute.HasValue())
            {
                events["commandExecute"] = CreateHandler(OnCommandExecute);
            }

            if (OnPromptResponse.HasValue())
            {
                events["promptResponse"] = CreateHandler(OnPromptResponse);
            }

            if (OnOutputRatingChange.HasValue())
            {
                events["outputRatingChange"] = CreateHandler(OnOutputRatingChange);
            }

            if (OnOutputCopy.HasValue())
            {
                events["outputCopy"] = CreateHandler(OnOutputCopy);
            }

            if (OnPromptRequestCancel.HasValue())
            {
                events["promptRequestCancel"] = CreateHandler(OnPromptRequestCancel);
            }

            if (OnPromptSuggestionClick.HasValue())
            {
                events["promptSuggestionClick"] = CreateHandler(OnPromptSuggestionClick);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Keeps whatever the base produced and adds to it; a key set here replaces a base key
            // of the same name.
            var settings = base.SerializeSettings();

            if (ActiveView != null)
            {
                settings["activeView"] = ActiveView;
            }

            if (EncodedPromptOutputs.HasValue)
            {
                // Nullable flags are stored boxed as their bool value and written as true or
                // false.
                settings["encodedPromptOutputs"] = EncodedPromptOutputs;
            }

            if (ShowOutputSubtitleTooltip.HasValue)
            {
                settings["showOutputSubtitleTooltip"] = ShowOutputSubtitleTooltip;
            }

            if (ShowOutputRating.HasValue)
            {
                settings["showOutputRating"] = ShowOutputRating;
            }

            if (Service.HasValue())
            {
                settings["service"] = Service;
            }

            if (OutputTemplateHandler.HasValue())
            {
                settings["outputTemplate"] = new ClientHandlerDescriptor { HandlerName = OutputTemplateHandler };
            }

            if (PromptSuggestionItemTemplateHandler.HasValue())
            {
                settings["promptSuggestionItemTemplate"] = new ClientHandlerDescriptor { HandlerName = PromptSuggestionItemTemplateHandler };
            }

            if (PromptSuggestions != null)
            {
                settings["promptSuggestions"] = PromptSuggestions;
            }

            if (SpeechToText.HasValue)
            {
                settings["speechToText"] = SpeechToText;
            }

            if (Messages != null)
            {
                var messages = Messages.Serialize();
                // An empty child dictionary is left out, so no empty object is written.
                if (messages.Any())
                {
                    settings["messages"] = messages;
                }
            }

            if (PromptTextArea != null)
            {
                var promptTextArea = PromptTextArea.Serialize();
                if (promptTextArea.Any())
                {
                    settings["promptTextArea"] = promptTextArea;
                }
            }

            // The collections are checked for items as well as for null; each item serializes to
            // its own dictionary, and the list becomes an array of objects.
            if (PromptOutputs != null && PromptOutputs.Any())
            {
                settings["promptOutputs"] = PromptOutputs.Select(item => item.Serialize()).ToList();
            }

            if (ToolbarItems != null && ToolbarItems.Any())
            {
                settings["toolbarItems"] = ToolbarItems.Select(item => item.Serialize()).ToList();
            }

            if (Views != null && Views.Any())
            {
                settings["views"] = Views.Select(item => item.Serialize()).ToList();
            }

            if (OutputActions != null && OutputActions.Any())
            {
                // Output actions use each item's SerializeSettings rather than Serialize.
                settings["outputActions"] = OutputActions.Select(item => item.SerializeSettings()).ToList();
            }

            return settings;
        }
    }
}
