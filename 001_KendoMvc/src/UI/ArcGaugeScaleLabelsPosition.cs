/*
 * Places the scale labels inside or outside; each value is serialized as a lowercase name.
 */
namespace Kendo.Mvc.UI
{
    public enum ArcGaugeScaleLabelsPosition
    {
        Inside,
        Outside
    }
}
