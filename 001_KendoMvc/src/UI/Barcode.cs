/*
 * Renders a Barcode as a div with class k-barcode and writes the script that starts the client
 * widget with the options that were set. WriteInitializationScript calls Serialize, which starts
 * from the base settings and adds a key only for a property that holds a value, so unset options
 * add nothing. Border and Padding are written as nested objects only when they produce at least
 * one key.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Barcode widget: a div and the client options that were set.
    /// </summary>
    public class Barcode : WidgetBase
    {
        /// <summary>
        /// Border and Padding are built here so Serialize can call them without null checks.
        /// </summary>
        public Barcode(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {
            Border = new BarcodeElementBorder();
            Padding = new ChartSpacing();
        }

        public string Value { get; set; }

        public BarcodeSymbology? Type { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        public string Background { get; set; }

        public string Color { get; set; }

        public bool? Checksum { get; set; }

        public RenderingMode? RenderAs { get; set; }

        public BarcodeElementBorder Border { get; set; }

        public ChartSpacing Padding { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Barcode", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Value.HasValue())
            {
                settings["value"] = Value;
            }
            if (Type.HasValue)
            {
                // Type is written by its enum name through ToString, for example
                // BarcodeSymbology.EAN13 as "EAN13", not through a lower-casing switch.
                settings["type"] = Type.ToString();
            }
            if (Width.HasValue)
            {
                settings["width"] = Width;
            }
            if (Height.HasValue)
            {
                settings["height"] = Height;
            }
            if (Background.HasValue())
            {
                settings["background"] = Background;
            }
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }
            if (Checksum.HasValue)
            {
                settings["checksum"] = Checksum;
            }
            if (RenderAs.HasValue)
            {
                settings["renderAs"] = RenderAs.Serialize();
            }
            // An untouched border yields an empty dictionary, and the key is left out.
            var border = Border.Serialize();
            if (border.Any())
            {
                settings["border"] = border;
            }
            // Padding goes through the serializer ChartSpacing creates; an empty result is
            // omitted, like the border.
            var padding = Padding.CreateSerializer().Serialize();
            if (padding.Any())
            {
                settings["padding"] = padding;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .AddClass("k-barcode")
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}
