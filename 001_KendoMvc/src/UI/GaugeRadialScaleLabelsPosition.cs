/*
 * Where a radial scale's labels sit: inside or outside the scale.
 */
namespace Kendo.Mvc.UI
{
    public enum GaugeRadialScaleLabelsPosition
    {
        Inside,
        Outside
    }
}
