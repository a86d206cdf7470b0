/*
 * Server-side AIPrompt widget: it holds the options set on it, writes its markup through
 * AIPromptHtmlBuilder, and writes an initialization script with the options that Serialize
 * produces. Serialize starts from a copy of the registered events and adds each option only when
 * it is set or non-empty. Where one option has two or three forms, a fixed precedence picks one:
 * ServiceValue over Service, and a template id over a handler over a literal template. WriteHtml
 * and WriteInitializationScript each do their own part before calling the base version.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Defines the server-side AIPrompt widget.
    /// </summary>
    public class AIPrompt : WidgetBase
    {
        public AIPrompt(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public object ActiveView { get; set; }

        public bool? EncodedPromptOutputs { get; set; }

        public List<AIPromptPromptOutput> PromptOutputs { get; set; } = new List<AIPromptPromptOutput>();

        /// <summary>
        /// These getter-only settings objects are created with the widget and are never null, so
        /// Serialize checks their serialized content rather than null.
        /// </summary>
        public AIPromptSpeechToTextSettings SpeechToText { get; } = new AIPromptSpeechToTextSettings();

        public AIPromptPromptTextAreaSettings PromptTextArea { get; } = new AIPromptPromptTextAreaSettings();

        public string OutputTemplate { get; set; }

        public string OutputTemplateId { get; set; }

        public string OutputTemplateHandler { get; set; }

        public string PromptSuggestionItemTemplate { get; set; }

        public string PromptSuggestionItemTemplateId { get; set; }

        public string PromptSuggestionItemTemplateHandler { get; set; }

        public List<AIPromptToolbarItem> ToolbarItems { get; set; } = new List<AIPromptToolbarItem>();

        /// <summary>
        /// The plain service URL; it wins over <see cref="Service"/>.
        /// </summary>
        public string ServiceValue { get; set; }

        public AIPromptServiceSettings Service { get; } = new AIPromptServiceSettings();

        public bool? ShowOutputSubtitleTooltip { get; set; }

        public bool? ShowOutputRating { get; set; }

        public List<AIPromptView> Views { get; set; } = new List<AIPromptView>();

        public AIPromptMessagesSettings Messages { get; } = new AIPromptMessagesSettings();

        /// <summary>
        /// Settable, so it may be null; Serialize checks for that before reading it.
        /// </summary>
        public ICollection<string> PromptSuggestions { get; set; } = new List<string>();

        public List<AIPromptOutputAction> OutputActions { get; set; } = new List<AIPromptOutputAction>();

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The widget's own script is written before whatever the base class adds.
            writer.Write(Initializer.Initialize(Selector, "AIPrompt", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events means the registered client handlers share the dictionary with the
            // options added below.
            var json = new Dictionary<string, object>(Events);

            if (ActiveView != null)
            {
                json["activeView"] = ActiveView;
            }

            if (EncodedPromptOutputs.HasValue)
            {
                json["encodedPromptOutputs"] = EncodedPromptOutputs;
            }

            if (PromptOutputs.Any())
            {
                json["promptOutputs"] = PromptOutputs.ToJson();
            }

            // Speech to text goes out as its options, or as a bare true when it is only switched on.
            var speechToText = SpeechToText.ToJson();
            // For example, enabled with no options gives speechToText: true, and enabled with
            // options gives the options. Disabled adds nothing, even when options were set.
            if (SpeechToText.Enabled && speechToText.Any())
            {
                json["speechToText"] = speechToText;
            }
            else if (SpeechToText.Enabled)
            {
                json["speechToText"] = true;
            }

            var promptTextArea = PromptTextArea.ToJson();
            if (promptTextArea.Any())
            {
                json["promptTextArea"] = promptTextArea;
            }

            if (OutputTemplateId.HasValue())
            {
                // Precedence is id, then handler, then literal. With OutputTemplateId="outTpl",
                // the handler name becomes jQuery('#outTpl').html(), which reads that element's
                // markup on the client.
                json["outputTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", OutputTemplateId) };
            }
            else if (OutputTemplateHandler.HasValue())
            {
                json["outputTemplate"] = new ClientHandlerDescriptor { HandlerName = OutputTemplateHandler };
            }
            else if (OutputTemplate.HasValue())
            {
                json["outputTemplate"] = OutputTemplate;
            }

            if (PromptSuggestionItemTemplateId.HasValue())
            {
                // Same precedence for suggestion items: an id wins even when a handler or a
                // literal template is also set.
                json["promptSuggestionItemTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", PromptSuggestionItemTemplateId) };
            }
            else if (PromptSuggestionItemTemplateHandler.HasValue())
            {
                json["promptSuggestionItemTemplate"] = new ClientHandlerDescriptor { HandlerName = PromptSuggestionItemTemplateHandler };
            }
            else if (PromptSuggestionItemTemplate.HasValue())
            {
                json["promptSuggestionItemTemplate"] = PromptSuggestionItemTemplate;
            }

            if (ToolbarItems.Any())
            {
                json["toolbarItems"] = ToolbarItems.ToJson();
            }

            if (ServiceValue.HasValue())
            {
                json["service"] = ServiceValue;
            }
            else
            {
                // The service settings are serialized only when no plain URL is given, and are
                // written only when they are non-empty.
                var service = Service.ToJson();
                if (service.Any())
                {
                    json["service"] = service;
                }
            }

            if (ShowOutputSubtitleTooltip.HasValue)
            {
                json["showOutputSubtitleTooltip"] = ShowOutputSubtitleTooltip;
            }

            if (ShowOutputRating.HasValue)
            {
                json["showOutputRating"] = ShowOutputRating;
            }

            if (Views.Any())
            {
                json["views"] = Views.ToJson();
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            if (PromptSuggestions != null && PromptSuggestions.Any())
            {
                json["promptSuggestions"] = PromptSuggestions;
            }

            if (OutputActions.Any())
            {
                // Each output action supplies its own serialized form.
                json["outputActions"] = OutputActions.Select(action => action.Serialize());
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder writes the markup first, and the base WriteHtml runs after it.
            new AIPromptHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
