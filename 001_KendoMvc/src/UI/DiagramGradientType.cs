namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The type of a shape's fill gradient.
    /// </summary>
    public enum DiagramGradientType
    {
        Linear,
        Radial
    }
}
