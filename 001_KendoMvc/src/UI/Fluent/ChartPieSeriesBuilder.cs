/*
 * Typed pie series builder that takes its fluent settings from the base builder and keeps the same
 * series object in its own Series property.
 */
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartPieSeriesBuilder<T> : ChartPieSeriesBuilderBase<IChartPieSeries, ChartPieSeriesBuilder<T>>
        where T : class
    {
        public ChartPieSeriesBuilder(IChartPieSeries series)
            : base(series)
        {
            Series = series;
        }

        public IChartPieSeries Series
        {
            get;
            private set;
        }
    }
}
