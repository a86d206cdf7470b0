namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The horizontal position of a connection's content.
    /// </summary>
    public enum DiagramConnectionPositionHorizontal
    {
        Left,
        Right
    }
}
