namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The shape of the ends of a diagram line.
    /// </summary>
    public enum DiagramStrokeLineCap
    {
        Butt,
        Round,
        Square
    }
}
