namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A pie series.
    /// </summary>
    public interface IChartPieSeries : IChartBoundSeries
    {
    }
}
