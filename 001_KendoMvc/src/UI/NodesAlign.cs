namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the nodes align options.
    /// </summary>
    public enum NodesAlign
    {
        Stretch,
        Left,
        Right
    }
}
