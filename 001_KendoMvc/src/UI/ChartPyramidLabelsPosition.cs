/*
 * Values for ChartPyramidLabels.Position: Top, Center or Bottom.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartPyramidLabelsPosition
    {
        Top,
        Center,
        Bottom
    }
}
