namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// The base of the area series builders: holds the series they configure.
    /// </summary>
    public abstract class ChartAreaSeriesBuilderBase<TSeries, TBuilder> : IHideObjectMembers
        where TSeries : IAreaSeries
        where TBuilder : ChartAreaSeriesBuilderBase<TSeries, TBuilder>
    {
        protected ChartAreaSeriesBuilderBase(TSeries series)
        {
            Series = series;
        }

        public TSeries Series { get; private set; }
    }
}
