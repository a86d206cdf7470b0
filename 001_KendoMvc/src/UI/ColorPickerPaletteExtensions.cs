namespace Kendo.Mvc.UI
{
    internal static class ColorPickerPaletteExtensions
    {
        /// <summary>
        /// The client's names of the built-in palettes; None has no name.
        /// </summary>
        internal static string Serialize(this ColorPickerPalette value)
        {
            switch (value)
            {
                case ColorPickerPalette.BasicColors: return "basic";
                case ColorPickerPalette.WebSafe: return "websafe";
            }
            return null;
        }
    }
}
