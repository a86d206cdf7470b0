namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A line series; radar lines build on it.
    /// </summary>
    public interface ILineSeries : IChartSeries
    {
    }
}
