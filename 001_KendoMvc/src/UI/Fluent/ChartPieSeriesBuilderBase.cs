namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// The base of the pie series builders; the derived builder keeps the series it configures.
    /// </summary>
    public abstract class ChartPieSeriesBuilderBase<TSeries, TBuilder> : IHideObjectMembers
        where TSeries : IChartPieSeries
        where TBuilder : ChartPieSeriesBuilderBase<TSeries, TBuilder>
    {
        protected ChartPieSeriesBuilderBase(TSeries series)
        {
        }
    }
}
