namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Error bars of a categorical series; Value is a number, a percentage text such as
    /// "percentage(20)", "stddev", "stderr", or a pair of low and high values.
    /// </summary>
    public class CategoricalErrorBars : ErrorBarsBase
    {
        public object Value { get; set; }

        public override IChartSerializer CreateSerializer()
        {
            return new CategoricalErrorBarsSerializer(this);
        }
    }
}
