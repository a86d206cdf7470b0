namespace Kendo.Mvc.UI
{
    /// <summary>
    /// An area series; each kind names its own line.
    /// </summary>
    public interface IAreaSeries : IChartSeries
    {
    }
}
