/*
 * Lists the two directions a slider can be laid out in.
 */
namespace Kendo.Mvc.UI
{
    public enum SliderOrientation
    {
        Horizontal,
        Vertical
    }
}
