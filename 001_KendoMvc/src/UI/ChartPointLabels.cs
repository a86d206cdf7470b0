namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The labels of the points of a series; the kinds of labels add their own options.
    /// </summary>
    public class ChartPointLabels
    {
        public bool? Visible { get; set; }

        public virtual IChartSerializer CreateSerializer()
        {
            return new ChartLabelsBase(this);
        }
    }
}
