/*
 * Models a speech-to-text button widget on the server and emits it as HTML plus a client
 * initialization script. Callers set the option properties, and Serialize gathers only those that
 * were set into a dictionary keyed by client option names. WriteInitializationScript hands that
 * dictionary to the initializer along with the selector and the widget name. WriteHtml renders the
 * markup through the html builder, then lets the base class write its part.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    public class SpeechToTextButton : WidgetBase
    {
        internal IUrlGenerator UrlGenerator { get; private set; }

        public SpeechToTextButton(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;

            // Serialize calls ToJson on these three objects without a null check, so they must
            // exist from construction on and must not be set to null.
            IconSettings = new SpeechToTextButtonIconSettings();
            Messages = new SpeechToTextButtonMessagesSettings();
            StopIconSettings = new SpeechToTextButtonStopIconSettings();
        }

        public bool? Enable { get; set; }

        public SpeechToTextButtonIconSettings IconSettings { get; set; }
        public string Icon { get; set; }
        public SpeechToTextButtonStopIconSettings StopIconSettings { get; set; }
        public string StopIcon { get; set; }
        public string Lang { get; set; }
        public bool? Continuous { get; set; }
        public bool? InterimResults { get; set; }
        public double? MaxAlternatives { get; set; }
        public SpeechToTextButtonMessagesSettings Messages { get; set; }
        public IntegrationMode? IntegrationMode { get; set; }
        public ComponentSize? Size { get; set; }
        public Rounded? Rounded { get; set; }
        public ButtonFillMode? FillMode { get; set; }
        public ThemeColor? ThemeColor { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "SpeechToTextButton", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the event handlers, so any option key assigned below
            // overwrites an event entry with the same name.
            var settings = new Dictionary<string, object>(this.Events);

            if (Enable != null)
            {
                settings["enable"] = Enable;
            }

            // A non-empty Icon string takes priority; IconSettings is used only when no string is
            // given, and only if it produces at least one entry.
            if (Icon != null && Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else
            {
                var iconJson = IconSettings.ToJson();
                if (iconJson.Any())
                {
                    settings["icon"] = iconJson;
                }
            }

            // Same priority as for the icon: the StopIcon string first, otherwise StopIconSettings
            // if it yields any entries.
            if (StopIcon != null && StopIcon.HasValue())
            {
                settings["stopIcon"] = StopIcon;
            }
            else
            {
                var stopIconJson = StopIconSettings.ToJson();
                if (stopIconJson.Any())
                {
                    settings["stopIcon"] = stopIconJson;
                }
            }

            if (Lang.HasValue())
            {
                settings["lang"] = Lang;
            }

            if (Continuous != null)
            {
                settings["continuous"] = Continuous;
            }

            if (InterimResults != null)
            {
                settings["interimResults"] = InterimResults;
            }

            if (MaxAlternatives != null)
            {
                settings["maxAlternatives"] = MaxAlternatives;
            }

            // The messages key is left out entirely when no message text was set.
            var messages = Messages.ToJson();
            if (messages.Any())
            {
                settings["messages"] = messages;
            }

            if (IntegrationMode != null)
            {
                // Enum options go through their Serialize extensions, for example
                // IntegrationMode.WebSpeech becomes "webspeech".
                settings["integrationMode"] = IntegrationMode.Value.Serialize();
            }

            if (Size != null)
            {
                settings["size"] = Size.Value.Serialize();
            }

            if (Rounded != null)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode != null)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }

            if (ThemeColor != null)
            {
                settings["themeColor"] = ThemeColor.Value.Serialize();
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder's markup is written before anything the base class adds.
            new SpeechToTextButtonHtmlBuilder(this).Build().WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
