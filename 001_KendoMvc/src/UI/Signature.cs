using System.IO;
using System.Collections.Generic;

using System.IO;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Resources;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Server-side settings for the client Signature widget. It writes the widget's markup and the
    /// start-up script that creates it.
    /// </summary>
    public class Signature : WidgetBase, IFormEditor
    {
        public Signature(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Specifies the canvas background color.
        /// </summary>
        public string BackgroundColor { get; set; }

        /// <summary>
        /// Specifies the color of the signature line.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Turns on and off the drawing capabilities.
        /// </summary>
        public bool? Enable { get; set; }

        /// <summary>
        /// Specifies the height of the Signature widget (e.g. 250px).
        /// </summary>
        public double? Height { get; set; }

        /// <summary>
        /// When HideLine is enabled, the line under the canvas is hidden.
        /// </summary>
        public bool? HideLine { get; set; }
        /// <summary>
        /// To display a label next to the Signature widget a Label component is required, then set the Signature id in the label for option.
        /// If the Label is not specified then Signature will generate new Label with the specified text.
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Turns on and off allowing the signature popup to become maximized.
        /// </summary>
        public bool? Maximizable { get; set; }

        /// <summary>
        /// Specifies the ratio between the size of the Canvas and the size of the Popup (e.g. 0.5 = half size, 1.5 = one and a half times larger).
        /// </summary>
        public double? PopupScale { get; set; }

        /// <summary>
        /// When Readonly is enabled, the signature displays the current value but cannot be edited.
        /// </summary>
        public bool? Readonly { get; set; }

        /// <summary>
        /// When Smooth is 'false', the signature uses different algorithm of interpolation.
        /// </summary>
        public bool? Smooth { get; set; }

        /// <summary>
        /// Specifies the width of the signature line.
        /// </summary>
        public double? StrokeWidth { get; set; }

        /// <summary>
        /// Sets the signature image data URL
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Specifies the width of the Signature widget (e.g. 600px).
        /// </summary>
        public double? Width { get; set; }

        public FillMode? FillMode { get; set; }

        public Rounded? Rounded { get; set; }
        /// <summary>
        /// Sets the size of the component. Components that do not support this configuration option ignore it.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Builds the client options. Only properties that were set are written, so the widget uses
        /// its own defaults for the rest.
        /// </summary>
        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of Events, so the handlers are sent as options and adding keys
            // here leaves Events unchanged. A setting with the same key as an event replaces that
            // handler.
            var options = new Dictionary<string, object>(Events);

            if (BackgroundColor.HasValue())
            {
                options["backgroundColor"] = BackgroundColor;
            }
            if (Color.HasValue())
            {
                options["color"] = Color;
            }
            if (Enable.HasValue)
            {
                options["enable"] = Enable;
            }
            if (Height.HasValue)
            {
                // Height and Width are numbers with no unit, so a value of 250 is sent as 250, not
                // "250px".
                options["height"] = Height;
            }
            if (HideLine.HasValue)
            {
                options["hideLine"] = HideLine;
            }
            if (Label.HasValue())
            {
                options["label"] = Label;
            }
            if (Maximizable.HasValue)
            {
                options["maximizable"] = Maximizable;
            }
            if (PopupScale.HasValue)
            {
                options["popupScale"] = PopupScale;
            }
            if (Readonly.HasValue)
            {
                options["readonly"] = Readonly;
            }
            if (Smooth.HasValue)
            {
                options["smooth"] = Smooth;
            }
            if (StrokeWidth.HasValue)
            {
                options["strokeWidth"] = StrokeWidth;
            }
            if (Value.HasValue())
            {
                options["value"] = Value;
            }
            if (Width.HasValue)
            {
                options["width"] = Width;
            }
            // FillMode, Rounded and Size go out as enum values, and how they become text is left
            // to the serializer.
            if (this.FillMode.HasValue)
            {
                options["fillMode"] = this.FillMode;
            }
            if (this.Rounded.HasValue)
            {
                options["rounded"] = this.Rounded;
            }
            if (this.Size.HasValue)
            {
                options["size"] = this.Size;
            }

            return options;
        }

        /// <summary>
        /// Options are read at render time, so property changes made up to this call are included.
        /// The widget's script comes before anything the base writes.
        /// </summary>
        public override void WriteInitializationScript(TextWriter writer)
        {
            var json = Serialize();
            writer.Write(Initializer.Initialize(Selector, "Signature", json));
            base.WriteInitializationScript(writer);
        }

        /// <summary>
        /// The builder's markup is written before the base class output.
        /// </summary>
        protected override void WriteHtml(TextWriter writer)
        {
            new SignatureHtmlBuilder(this)
                .Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
