namespace Kendo.Mvc.UI
{
    /// <summary>
    /// An area series with its line and its error bars.
    /// </summary>
    public interface IChartAreaSeries : IAreaSeries
    {
        ChartAreaLine Line { get; set; }

        CategoricalErrorBars ErrorBars { get; set; }
    }
}
