/*
 * Names the two legend item types, line and area.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartLegendItemType
    {
        Line,
        Area
    }
}
