/*
 * Values for ChartRangeAreaLabels.Position: Above, Below, Left or Right.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartRangeAreaLabelsPosition
    {
        Above,
        Below,
        Left,
        Right
    }
}
