namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A bar series; range bars add their "from" and "to" fields.
    /// </summary>
    public interface IChartBarSeries : IChartBoundSeries
    {
    }
}
