/*
 * The four positions a chart note can take; ChartNotePositionExtensions writes them in lower case.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartNotePosition
    {
        Top,
        Bottom,
        Left,
        Right
    }
}
