namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Configures the tooltip of the crosshair.
    /// </summary>
    public class ChartAxisCrosshairTooltip : ChartTooltip
    {
        /// <summary>
        /// The crosshair tooltip uses its own serializer in place of the base tooltip serializer.
        /// </summary>
        public override IChartSerializer CreateSerializer()
        {
            return new ChartAxisCrosshairTooltipSerializer(this);
        }
    }
}
