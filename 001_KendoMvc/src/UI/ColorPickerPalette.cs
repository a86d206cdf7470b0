/*
 * Built-in palettes; with None, Serialize leaves the palette key out.
 */
namespace Kendo.Mvc.UI
{
    public enum ColorPickerPalette
    {
        None,
        BasicColors,
        WebSafe
    }
}
