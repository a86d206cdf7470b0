/*
 * Gap or Interpolate: how a scatter line series treats missing values.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartScatterLineMissingValues
    {
        Gap,
        Interpolate
    }
}
