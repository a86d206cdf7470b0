/*
 * Named stacking modes for series, written as strings by ChartStackTypeExtensions.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartStackType
    {
        Normal,
        Stack100
    }
}
