/*
 * Label positions; CircularGaugeScaleLabelsSettings.Position holds a plain string instead.
 */
namespace Kendo.Mvc.UI
{
    public enum CircularGaugeScaleLabelsPosition
    {
        Inside,
        Outside
    }
}
