using System.IO;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the SmartPasteButton component.
    /// </summary>
    public class SmartPasteButton : WidgetBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SmartPasteButton"/> class.
        /// </summary>
        public SmartPasteButton(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Settings objects are created up front so that Serialize can call ToJson on them
            // without null checks, unless a caller assigns null later.
            CancelIconSettings = new SmartPasteButtonCancelIconSettings();
            IconSettings = new SmartPasteButtonIconSettings();
            Service = new AIPromptServiceSettings();
            FormFields = new List<SmartPasteButtonFormField>();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Sets whether the button should be enabled.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Sets the icon settings for the cancel button.
        /// </summary>
        public SmartPasteButtonCancelIconSettings CancelIconSettings { get; set; }

        /// <summary>
        /// The icon for the cancel button to use from the configured icon system.
        /// </summary>
        public string CancelIcon { get; set; }

        /// <summary>
        /// Sets the icon settings for the button.
        /// </summary>
        public SmartPasteButtonIconSettings IconSettings { get; set; }

        /// <summary>
        /// The icon to display from the configured icon system.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// The icon to display on the end of the button text, based on the configured icon system.
        /// </summary>
        public string EndIcon { get; set; }

        /// <summary>
        /// Sets the text that will be displayed on the button.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Sets a size for the button.
        /// </summary>
        public ButtonSize? Size { get; set; }

        /// <summary>
        /// Sets a border radius for the button.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Sets a fill mode for the button.
        /// </summary>
        public FillMode? FillMode { get; set; }

        /// <summary>
        /// Sets a theme color for the button.
        /// </summary>
        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Sets the form fields whose values will be extracted from the AI-generated JSON text and applied to the native HTML form elements that match the configured field names.
        /// </summary>
        public List<SmartPasteButtonFormField> FormFields { get; set; }

        /// <summary>
        /// Sets the URL to the service endpoint that provides a simple interface for using AI prompts with structured data generation.
        /// </summary>
        public string ServiceUrl { get; set; }

        /// <summary>
        /// Sets the initialization parameters for the default AIPromptService.
        /// </summary>
        public AIPromptServiceSettings Service { get; set; }

        /// <summary>
        /// Writes the initialization script.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.IO.TextWriter"/> instance which should be used.</param>
        public override void WriteInitializationScript(System.IO.TextWriter writer)
        {
            // The settings are built from Serialize at the moment the script is written, so
            // properties changed after this call have no effect on the output.
            writer.Write(Initializer.Initialize(Selector, "SmartPasteButton", Serialize()));

            base.WriteInitializationScript(writer);
        }

        /// <summary>Serializes this component.</summary>
        /// <returns>The serialized component.</returns>
        public override IDictionary<string, object> Serialize()
        {
            // Starts from the registered event handlers, so a later setting whose key matches an
            // event name replaces that handler.
            var settings = new Dictionary<string, object>(Events);

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }
            // The plain string CancelIcon takes priority; CancelIconSettings is used only when no
            // string is given, and only if it has at least one member set.
            if (CancelIcon?.HasValue() == true)
            {
                settings["cancelIcon"] = CancelIcon;
            }
            else
            {
                var cancelIconJson = CancelIconSettings.ToJson();

                if (cancelIconJson.Any())
                {
                    settings["cancelIcon"] = cancelIconJson;
                }
            }
            // Same rule as the cancel icon: the Icon string wins over IconSettings.
            if (Icon?.HasValue() == true)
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
            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }
            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            // ServiceUrl and Service both write the "service" key. When Service has any member
            // set, its object replaces the URL string.
            if (ServiceUrl.HasValue())
            {
                settings["service"] = ServiceUrl;
            }

            var serviceSettings = Service.ToJson();
            if (serviceSettings.Any())
            {
                settings["service"] = serviceSettings;
            }

            // This is a lazy sequence. ToJson runs once for Any and again when the sequence is
            // enumerated during output.
            var formFields = FormFields.Select(i => i.ToJson());

            // An empty list leaves the "formFields" key out altogether.
            if (formFields.Any())
            {
                settings["formFields"] = formFields;
            }
            // Enum appearance settings are written only when set, in their serialized form.
            if (Size.HasValue)
            {
                settings["size"] = Size.Value.Serialize();
            }
            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Value.Serialize();
            }
            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Value.Serialize();
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Value.Serialize();
            }

            return settings;
        }

        /// <summary>Writes the HTML.</summary>
        /// <param name="writer">The writer.</param>
        protected override void WriteHtml(TextWriter writer)
        {
            // The root element is written before base.WriteHtml, so anything the base appends
            // follows it.
            new SmartPasteButtonHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
