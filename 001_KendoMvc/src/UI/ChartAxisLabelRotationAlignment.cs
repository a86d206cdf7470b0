/*
 * Alignment of rotated axis labels, End or Center, serialized as lowercase text.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartAxisLabelRotationAlignment
    {
        End,
        Center
    }
}
