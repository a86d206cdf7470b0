/*
 * Six values, numbered 0 through 5 in the order they are declared.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartTrendline
    {
        LinearTrendline,
        ExponentialTrendline,
        LogarithmicTrendline,
        PolynomialTrendline,
        PowerTrendline,
        MovingAverageTrendline
    }
}
