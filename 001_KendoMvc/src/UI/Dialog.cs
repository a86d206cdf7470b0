using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines a custom action of the Dialog.
    /// </summary>
    /// <seealso cref="JsonObject" />
    public class DialogAction : JsonObject
    {
        /// <summary>
        /// The handler executed when the action button is clicked.
        /// </summary>
        public ClientHandlerDescriptor Action { get; set; } = new ClientHandlerDescriptor();

        /// <summary>
        /// Both nested objects exist from construction, so Serialize can read IconSettings and
        /// Action without null checks.
        /// </summary>
        public DialogAction() {
            IconSettings = new DialogActionIconSettings();
            Action = new ClientHandlerDescriptor();
        }

        /// <summary>
        /// The action button text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Defines whether the action button will be primary button.
        /// </summary>
        public bool? Primary { get; set; }

        /// <summary>
        /// The CSS class that will be added to the action button.
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// A single Font Icon instance.
        /// </summary>
        public DialogActionIconSettings IconSettings { get; set; }

        /// <summary>
        /// The action button icon.
        /// Sets the "icon" key and takes precedence over IconSettings.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// The action button icon class.
        /// </summary>
        public string IconClass { get; set; }

        /// <summary>
        /// The size of the Dialog action `Button`.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// The `rounded` property defines the border radius of the Dialog action `Button`.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// The FillMode property defines the background and border styles of the Dialog action `Button`.
        /// </summary>
        public ButtonFillMode? FillMode { get; set; }

        /// <summary>
        /// The theme color of the Dialog action `Button`.
        /// </summary>
        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Keys are added only for values that are set, so the client object holds just what was
        /// configured.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }
            // The default descriptor always exists, so it is written only when HasValue reports
            // content.
            if (Action.HasValue())
            {
                json["action"] = Action;
            }
            // This is compared with null rather than true, so an explicit false is still sent.
            if (Primary != null)
            {
                json["primary"] = Primary;
            }
            if (CssClass.HasValue())
            {
                json["cssClass"] = CssClass;
            }
            // Icon and IconSettings share the "icon" key. A non-empty Icon string wins, and
            // IconSettings is then ignored entirely.
            if (Icon != null && Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            else
            {
                // IconSettings is written only when it yields at least one key, so the default
                // instance adds nothing.
                var icon = IconSettings.ToJson();
                if (icon.Any()) {
                    json["icon"] = icon;
                }
            }
            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }
            // Enum values are turned into their client strings by Serialize. Unset values are left
            // out of the output.
            if (Size != null)
            {
                json["size"] = Size?.Serialize();
            }
            if (Rounded != null)
            {
                json["rounded"] = Rounded?.Serialize();
            }
            if (FillMode != null)
            {
                json["fillMode"] = FillMode?.Serialize();
            }
            if (ThemeColor != null)
            {
                json["themeColor"] = ThemeColor?.Serialize();
            }
        }
    }
    /// <summary>
    /// Defines the texts of the Dialog messages.
    /// </summary>
    public class DialogMessagesSettings : JsonObject
    {
        public DialogMessagesSettings()
        {
        }

        /// <summary>
        /// The text for the Close button tooltip.
        /// </summary>
        public string Close { get; set; }

        /// <summary>
        /// The text displayed above the input in prompt dialogs.
        /// </summary>
        public string PromptInput { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Close.HasValue())
            {
                json["close"] = Close;
            }
            if (PromptInput.HasValue())
            {
                json["promptInput"] = PromptInput;
            }
        }
    }
    /// <summary>
    /// Defines the modality settings of the Dialog.
    /// </summary>
    public class DialogModalSettings : JsonObject
    {
        public DialogModalSettings()
        {
            Enabled = true; // Default to true
        }

        /// <summary>
        /// Specifies whether the Dialog will be rendered as modal.
        /// The default value is true.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Prevents the scrolling of the document when the dialog is open.
        /// </summary>
        public bool? PreventScroll { get; set; }

        /// <summary>
        /// PreventScroll is written only when set, so an explicit false still reaches the output.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (PreventScroll.HasValue)
            {
                json["preventScroll"] = PreventScroll;
            }
        }
    }

    /// <summary>
    /// The Dialog widget: its element and the client options that were set.
    /// </summary>
    public class Dialog : WidgetBase
    {
        public Dialog(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Modal = new DialogModalSettings();
            Messages = new DialogMessagesSettings();
            Actions = new List<DialogAction>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public object Width { get; set; }

        public object Height { get; set; }

        public object MinWidth { get; set; }

        public object MinHeight { get; set; }

        public bool? Closable { get; set; }

        public bool? Visible { get; set; }

        public string ButtonLayout { get; set; }

        public DialogModalSettings Modal { get; private set; }

        public DialogMessagesSettings Messages { get; private set; }

        public List<DialogAction> Actions { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Dialog", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }
            if (Content.HasValue())
            {
                settings["content"] = Content;
            }
            if (Width != null)
            {
                settings["width"] = Width;
            }
            if (Height != null)
            {
                settings["height"] = Height;
            }
            if (MinWidth != null)
            {
                settings["minWidth"] = MinWidth;
            }
            if (MinHeight != null)
            {
                settings["minHeight"] = MinHeight;
            }
            if (Closable.HasValue)
            {
                settings["closable"] = Closable;
            }
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }
            if (ButtonLayout.HasValue())
            {
                settings["buttonLayout"] = ButtonLayout;
            }
            var messagesJson = Messages.ToJson();
            if (messagesJson.Count > 0)
            {
                settings["messages"] = messagesJson;
            }
            if (Actions.Any())
            {
                settings["actions"] = Actions.Select(item => item.ToJson());
            }
            // Modal(false) sends false; otherwise the modal settings are sent when any is set.
            if (!Modal.Enabled)
            {
                settings["modal"] = false;
            }
            else
            {
                var modalJson = Modal.ToJson();
                if (modalJson.Count > 0)
                {
                    settings["modal"] = modalJson;
                }
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
