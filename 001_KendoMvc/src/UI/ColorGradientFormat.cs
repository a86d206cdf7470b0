/*
 * Color formats a ColorPicker can send as its format option.
 */
namespace Kendo.Mvc.UI
{
    public enum ColorGradientFormat
    {
        Hex,
        Rgb
    }
}
