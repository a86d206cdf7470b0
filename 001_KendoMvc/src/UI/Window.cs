/*
 * Describes a Kendo Window for a Razor view and writes it in two parts: WriteHtml emits a div
 * carrying the Id, the HTML attributes and the inline Content, and WriteInitializationScript emits
 * the script that starts the client widget on Selector with the options from Serialize. Serialize
 * adds only the options that were set, so unset ones fall back to the client's defaults. Both
 * writers read the properties when they are called, so every property must be set before the
 * widget is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Window widget: its element and the client options that were set.
    /// </summary>
    public class Window : WidgetBase
    {
        public Window(ViewContext viewContext, IUrlGenerator urlGenerator, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {
            // Actions and ModalSettings are created here and have private setters, so Serialize
            // can call Actions.Any() and ModalSettings.ToJson() without null checks.
            UrlGenerator = urlGenerator;
            Actions = new List<string>();
            ModalSettings = new WindowModalSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Title { get; set; }

        public string Content { get; set; }

        public string LoadContentFrom { get; set; }

        public object Width { get; set; }

        public object Height { get; set; }

        public bool? Visible { get; set; }

        public bool? Draggable { get; set; }

        public bool? Resizable { get; set; }

        public bool? Pinned { get; set; }

        public bool? Iframe { get; set; }

        public string AppendTo { get; set; }

        public List<string> Actions { get; private set; }

        public bool? Modal { get; set; }

        public WindowModalSettings ModalSettings { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Window", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }
            if (LoadContentFrom.HasValue())
            {
                settings["content"] = LoadContentFrom;
            }
            // Width and Height are objects, so any non-null value, number or string, is passed
            // through unchanged.
            if (Width != null)
            {
                settings["width"] = Width;
            }
            if (Height != null)
            {
                settings["height"] = Height;
            }
            // Nullable flags are emitted only when set: false is sent explicitly, and null leaves
            // the key out.
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }
            if (Draggable.HasValue)
            {
                settings["draggable"] = Draggable;
            }
            if (Resizable.HasValue)
            {
                settings["resizable"] = Resizable;
            }
            if (Pinned.HasValue)
            {
                settings["pinned"] = Pinned;
            }
            if (Iframe.HasValue)
            {
                settings["iframe"] = Iframe;
            }
            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }
            if (Actions.Any())
            {
                settings["actions"] = Actions.Select(item => item.ToString());
            }
            // Modal(true) alone sends true; with modal settings it sends them; Modal(false) sends false.
            if (Modal.HasValue)
            {
                // ModalSettings count only when Modal is set: PreventScroll set with Modal left
                // null sends no modal key, and with Modal false the settings are dropped.
                var modalJson = ModalSettings.ToJson();
                settings["modal"] = Modal.Value && modalJson.Count > 0 ? (object)modalJson : Modal.Value;
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // Content is rendered inline here and never serialized, while LoadContentFrom is sent
            // as the content option; a null Content gives an empty div.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .Html(Content ?? string.Empty)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
