/*
 * Renders a server-configured PromptBox widget as HTML markup plus a client initialization script.
 * The constructor creates the four nested settings objects, and callers then fill the nullable
 * properties. Serialize builds one dictionary from the event handlers, the options that were set
 * and the nested settings that produced at least one key. WriteInitializationScript passes that
 * dictionary to the initializer under the PromptBox name. WriteHtml hands the component to
 * PromptBoxHtmlBuilder for the markup. An unset property adds no key, so the client keeps its own
 * default for it.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class PromptBox : WidgetBase
    {
        public PromptBox(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;

            // Serialize calls ToJson on all four nested objects without a null check, so these
            // properties must stay non-null after construction.
            ActionButton = new PromptBoxActionButtonSettings();
            FileSelectButton = new PromptBoxFileSelectButtonSettings();
            Messages = new PromptBoxMessagesSettings();
            SpeechToTextButton = new PromptBoxSpeechToTextButtonSettings();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public PromptBoxActionButtonSettings ActionButton { get; set; }

        public bool? Enable { get; set; }

        public string EndAffixTemplateHandler { get; set; }

        public PromptBoxFileSelectButtonSettings FileSelectButton { get; set; }

        public FillMode? FillMode { get; set; }

        public bool? Loading { get; set; }

        public double? MaxTextAreaHeight { get; set; }

        public PromptBoxMessagesSettings Messages { get; set; }

        public PromptBoxMode? Mode { get; set; }

        public string Placeholder { get; set; }

        public bool? Readonly { get; set; }

        public double? Rows { get; set; }

        public PromptBoxSpeechToTextButtonSettings SpeechToTextButton { get; set; }

        public string StartAffixTemplateHandler { get; set; }

        public string Title { get; set; }

        public string TopAffixTemplateHandler { get; set; }

        public string Value { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The selector, the literal widget name and the serialized options together form the
            // init call, and the base class output follows it.
            writer.Write(Initializer.Initialize(Selector, "PromptBox", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the Events entries, so event handlers and options share one
            // dictionary, and a later option key overwrites an event with the same key.
            var settings = new Dictionary<string, object>(Events);

            var actionButtonJson = ActionButton.ToJson();

            // A nested settings object is included only when it produces at least one key, so an
            // action button left at its defaults adds nothing.
            if (actionButtonJson.Any())
            {
                settings["actionButton"] = actionButtonJson;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (!string.IsNullOrEmpty(EndAffixTemplateHandler))
            {
                // The handler name is wrapped in a ClientHandlerDescriptor instead of being stored
                // as a plain string, as are the start and top affix templates.
                settings["endAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = EndAffixTemplateHandler };
            }

            var fileSelectButtonJson = FileSelectButton.ToJson();

            // Falls back to the bare Enabled flag only when the object serialized empty: Enabled
            // true with no other option gives fileSelectButton: true, while the default false adds
            // no key.
            if (fileSelectButtonJson.Any())
            {
                settings["fileSelectButton"] = fileSelectButtonJson;
            } else if (FileSelectButton.Enabled)
            {
                settings["fileSelectButton"] = FileSelectButton.Enabled;
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (Loading.HasValue)
            {
                settings["loading"] = Loading;
            }

            if (MaxTextAreaHeight.HasValue)
            {
                settings["maxTextAreaHeight"] = MaxTextAreaHeight;
            }

            var messagesJson = Messages.ToJson();

            if (messagesJson.Any())
            {
                settings["messages"] = messagesJson;
            }

            if (Mode.HasValue)
            {
                settings["mode"] = Mode.Serialize();
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = Placeholder;
            }

            if (Readonly.HasValue)
            {
                settings["readonly"] = Readonly;
            }

            if (Rows.HasValue)
            {
                settings["rows"] = Rows;
            }

            var speechToTextButtonJson = SpeechToTextButton.ToJson();

            // Mirrors the file-select case with the opposite default: Enabled starts true, so only
            // a button turned off with no other options writes speechToTextButton: false, and the
            // default adds no key.
            if (speechToTextButtonJson.Any())
            {
                settings["speechToTextButton"] = speechToTextButtonJson;
            } else if (!SpeechToTextButton.Enabled)
            {
                settings["speechToTextButton"] = SpeechToTextButton.Enabled;
            }

            if (!string.IsNullOrEmpty(StartAffixTemplateHandler))
            {
                settings["startAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = StartAffixTemplateHandler };
            }

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (!string.IsNullOrEmpty(TopAffixTemplateHandler))
            {
                settings["topAffixTemplate"] = new ClientHandlerDescriptor { HandlerName = TopAffixTemplateHandler };
            }

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The markup comes from PromptBoxHtmlBuilder and is written before the base class
            // output.
            new PromptBoxHtmlBuilder(this).Build().WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
