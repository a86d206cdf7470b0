/*
 * Names the two note label positions, inside and outside.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartNoteLabelPosition
    {
        Inside,
        Outside
    }
}
