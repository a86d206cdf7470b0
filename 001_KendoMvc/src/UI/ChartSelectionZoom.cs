namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Which axis a selection zoom locks and which key starts it.
    /// </summary>
    public class ChartSelectionZoom
    {
        public ChartAxisLock? Lock { get; set; }

        public ChartActivationKey? Key { get; set; }

        public IChartSerializer CreateSerializer()
        {
            return new ChartSelectionZoomSerializer(this);
        }
    }
}
