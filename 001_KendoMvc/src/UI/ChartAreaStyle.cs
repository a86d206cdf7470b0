/*
 * Line styles of an area, Normal, Step or Smooth, written lowercase by ChartAreaLineSerializer.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartAreaStyle
    {
        Normal,
        Step,
        Smooth
    }
}
