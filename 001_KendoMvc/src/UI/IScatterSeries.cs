namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A series of x/y points; polar and scatter line series build on it.
    /// </summary>
    public interface IScatterSeries : IChartSeries
    {
    }
}
