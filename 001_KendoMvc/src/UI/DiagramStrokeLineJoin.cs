namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The shape of the corners of a diagram line.
    /// </summary>
    public enum DiagramStrokeLineJoin
    {
        Bevel,
        Miter,
        Round
    }
}
