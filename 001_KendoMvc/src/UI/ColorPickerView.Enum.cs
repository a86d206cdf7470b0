/*
 * Picker views, sent as the ColorPicker's view option through Serialize.
 */
namespace Kendo.Mvc.UI
{
    public enum ColorPickerView
    {
        Gradient,
        Palette
    }
}
