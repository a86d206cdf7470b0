namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A color tool of the Editor's toolbar (foreColor, backColor): its palette, given as colors or
    /// by name, and the number of its columns.
    /// </summary>
    public class EditorColorPickerTool : JsonObject, IEditorTool
    {
        public string Name { get; set; }

        public IEnumerable<string> PaletteColors { get; set; }

        public ColorPickerPalette? Palette { get; set; }

        public int? Columns { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            json["name"] = Name;

            if (PaletteColors != null)
            {
                json["palette"] = PaletteColors;
            }
            else if (Palette.HasValue && Palette.Value != ColorPickerPalette.None)
            {
                json["palette"] = Palette.Value.Serialize();
            }

            if (Columns.HasValue)
            {
                json["columns"] = Columns;
            }
        }
    }
}
