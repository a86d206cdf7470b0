/*
 * Holds the QR code widget's options and writes them out twice: as markup built by
 * QRCodeHtmlBuilder and as a client initialization script naming "QRCode".
 * WriteInitializationScript calls Serialize, which starts from the base widget's settings and adds
 * each option only when it is set. The nested Border and Overlay objects are asked for their own
 * output and add a key only when they report something to write.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Html;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The QRCode widget: a div and the client options that were set.
    /// </summary>
    public class QRCode : WidgetBase
    {
        /// <summary>
        /// Border and Overlay are created here so Serialize can query them without null checks.
        /// </summary>
        public QRCode(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {
            Border = new QRBorder();
            Overlay = new QRCodeOverlay();
        }

        public string Background { get; set; }

        public QRBorder Border { get; set; }

        public string Color { get; set; }

        public QREncoding? Encoding { get; set; }

        public QRErrorCorrectionLevel? ErrorCorrection { get; set; }

        public int? Size { get; set; }

        public string Value { get; set; }

        public int? Padding { get; set; }

        public RenderingMode? RenderAs { get; set; }

        public QRCodeOverlay Overlay { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "QRCode", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Background.HasValue())
            {
                settings["background"] = Background;
            }
            if (Border.ShouldSerialize())
            {
                settings["border"] = Border.ToJson();
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (Encoding.HasValue)
            {
                // Nullable ToString yields the enum member name unchanged, so UTF_8 is sent as
                // "UTF_8" and error correction M as "M".
                settings["encoding"] = Encoding.ToString();
            }
            if (ErrorCorrection.HasValue)
            {
                settings["errorCorrection"] = ErrorCorrection.ToString();
            }
            if (Size.HasValue)
            {
                settings["size"] = Size;
            }
            if (Value.HasValue())
            {
                settings["value"] = Value;
            }
            if (Padding.HasValue)
            {
                settings["padding"] = Padding;
            }
            if (RenderAs.HasValue)
            {
                // RenderAs is nullable, so this calls the RenderingMode? overload, which maps Svg
                // to "svg" and Canvas to "canvas".
                settings["renderAs"] = RenderAs.Serialize();
            }
            var overlay = Overlay.SerializeSettings();
            if (overlay.Any())
            {
                settings["overlay"] = overlay;
            }
            return settings;
        }

        /// <summary>
        /// The builder's markup is written before the base class adds its own output.
        /// </summary>
        protected override void WriteHtml(TextWriter writer)
        {
            new QRCodeHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
