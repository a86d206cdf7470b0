/*
 * Named choices for how a series handles points without a value.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesMissingValues
    {
        Gap,
        Interpolate,
        Zero
    }
}
