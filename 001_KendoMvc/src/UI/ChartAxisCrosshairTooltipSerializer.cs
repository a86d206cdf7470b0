namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The crosshair tooltip of an axis is written like any chart tooltip.
    /// </summary>
    internal class ChartAxisCrosshairTooltipSerializer : ChartTooltipSerializer
    {
        public ChartAxisCrosshairTooltipSerializer(ChartAxisCrosshairTooltip tooltip)
            : base(tooltip)
        {
        }
    }
}
