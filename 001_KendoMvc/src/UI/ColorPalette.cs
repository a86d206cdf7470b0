/*
 * Renders a palette of color tiles as an empty div and configures it through the client
 * initializer. WriteHtml writes the div with Name and Id and then the base output.
 * WriteInitializationScript sends the widget name and the Serialize result. Serialize builds its
 * options from the event entries plus whichever values were set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A color palette: a grid of color tiles to pick one from.
    /// </summary>
    public class ColorPalette : WidgetBase, IFormEditor
    {
        public ColorPalette(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
        }

        public string Value { get; set; }

        public int? Columns { get; set; }

        public int? TileSize { get; set; }

        public ColorPickerPalette? Palette { get; set; }

        public IEnumerable<string> PaletteColors { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copies the Events entries into a new dictionary, so the option keys added below
            // don't alter Events; the base widget settings are not merged in here.
            var json = new Dictionary<string, object>(Events);

            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            if (Columns.HasValue)
            {
                json["columns"] = Columns;
            }

            if (TileSize.HasValue)
            {
                json["tileSize"] = TileSize;
            }

            // Explicit colors win over the named palette: with PaletteColors set and Palette set
            // to WebSafe, palette gets the color list. With Palette set to None and no colors, the
            // key is left out.
            if (PaletteColors != null)
            {
                json["palette"] = PaletteColors;
            }
            else if (Palette.HasValue && Palette.Value != ColorPickerPalette.None)
            {
                json["palette"] = Palette.Value.Serialize();
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ColorPalette", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attributes(new { name = Name, id = Id })
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
