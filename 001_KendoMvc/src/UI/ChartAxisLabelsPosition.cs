/*
 * Positions of axis labels; OnAxis is serialized in camel case as "onAxis".
 */
namespace Kendo.Mvc.UI
{
    public enum ChartAxisLabelsPosition
    {
        Start,
        End,
        OnAxis
    }
}
