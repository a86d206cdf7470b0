/*
 * Placement of gauge scale labels: inside or outside the scale.
 */
namespace Kendo.Mvc.UI
{
    public enum GaugeScaleLabelsPosition
    {
        Inside,
        Outside
    }
}
