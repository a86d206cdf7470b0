namespace Kendo.Mvc.UI
{
    /// <summary>
    /// An area series bound to its fields or data; each kind names its own line.
    /// </summary>
    public interface IAreaSeries : IChartBoundSeries
    {
    }
}
