namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The vertical position of a connection's content.
    /// </summary>
    public enum DiagramConnectionPositionVertical
    {
        Top,
        Bottom
    }
}
