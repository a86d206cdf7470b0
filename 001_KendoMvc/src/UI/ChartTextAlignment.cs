/*
 * Named horizontal alignments used by chart text, such as ChartTitle.Align.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartTextAlignment
    {
        Left,
        Center,
        Right
    }
}
