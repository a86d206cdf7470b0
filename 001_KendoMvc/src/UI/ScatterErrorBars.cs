namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Error bars of a scatter series.
    /// </summary>
    public class ScatterErrorBars : ErrorBarsBase
    {
        public override IChartSerializer CreateSerializer()
        {
            return new ScatterErrorBarsSerializer(this);
        }
    }
}
