namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the labels of the points of a series.
    /// </summary>
    public class ChartPointLabelsBuilder : ChartLabelsBuilderBase<ChartPointLabelsBuilder>
    {
        public ChartPointLabelsBuilder(ChartPointLabels labels) : base(labels)
        {
        }
    }
}
