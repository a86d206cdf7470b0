/*
 * Configures a flat color picker widget and writes its HTML and initialization script. Serialize
 * builds the option map from a copy of the event handlers and adds each option only when it was
 * given. It nests the contrast tool settings when they are non-empty and takes the palette from
 * either a color list or a named palette. WriteInitializationScript passes the map to the
 * initializer as "FlatColorPicker", and WriteHtml renders through FlatColorPickerHtmlBuilder
 * before the base output.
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
    /// A flat color picker: the gradient and palette views shown in place, without a popup.
    /// </summary>
    public class FlatColorPicker : WidgetBase, IFormEditor
    {
        public FlatColorPicker(ViewContext viewContext, IJavaScriptInitializer initializer, ViewDataDictionary viewData)
            : base(viewContext, initializer, viewData)
        {
            // Only the contrast tool gets an object here; every other option starts null and stays
            // out of the map until it is set.
            ContrastTool = new ColorPickerContrastToolSettings();
        }

        public string Value { get; set; }

        public bool? Opacity { get; set; }

        public bool? Buttons { get; set; }

        public bool? ClearButton { get; set; }

        public bool? Preview { get; set; }

        public bool? Input { get; set; }

        public bool? Enabled { get; set; }

        public int? Columns { get; set; }

        public int? TileSize { get; set; }

        public ColorPickerView? View { get; set; }

        public ColorGradientFormat? Format { get; set; }

        public ColorPickerPalette? Palette { get; set; }

        public IEnumerable<string> PaletteColors { get; set; }

        public ColorPickerContrastToolSettings ContrastTool { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // The map starts as a new dictionary copied from Events instead of the base class's
            // Serialize, so the entries added below leave Events itself unchanged.
            var json = new Dictionary<string, object>(Events);

            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            if (Buttons.HasValue)
            {
                json["buttons"] = Buttons;
            }

            if (ClearButton.HasValue)
            {
                json["clearButton"] = ClearButton;
            }

            if (Preview.HasValue)
            {
                json["preview"] = Preview;
            }

            if (Input.HasValue)
            {
                json["input"] = Input;
            }

            if (Enabled.HasValue)
            {
                // The Enabled property is written under the key "enable".
                json["enable"] = Enabled;
            }

            if (Columns.HasValue)
            {
                json["columns"] = Columns;
            }

            if (TileSize.HasValue)
            {
                json["tileSize"] = TileSize;
            }

            if (View.HasValue)
            {
                // View and Format are converted by their own Serialize extensions instead of being
                // stored as enum values.
                json["view"] = View.Value.Serialize();
            }

            if (Format.HasValue)
            {
                json["format"] = Format.Value.Serialize();
            }

            var contrastTool = ContrastTool.ToJson();
            if (contrastTool.Any())
            {
                json["contrastTool"] = contrastTool;
            }

            // An explicit color list wins over the named palette. Example: with PaletteColors null
            // and Palette set to None, no "palette" key is written; with PaletteColors non-null,
            // even if empty, the list is written and Palette is ignored.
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
            writer.Write(Initializer.Initialize(Selector, "FlatColorPicker", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new FlatColorPickerHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
