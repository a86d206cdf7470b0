/*
 * Choices Gap, Interpolate and Zero for missing values of an area chart.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartAreaMissingValues
    {
        Gap,
        Interpolate,
        Zero
    }
}
