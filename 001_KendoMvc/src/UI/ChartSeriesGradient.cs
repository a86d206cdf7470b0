/*
 * Gradient choices for a series: None, Glass, RoundedBevel or SharpBevel.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartSeriesGradient
    {
        None,
        Glass,
        RoundedBevel,
        SharpBevel
    }
}
