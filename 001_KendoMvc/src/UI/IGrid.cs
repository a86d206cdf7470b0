namespace Kendo.Mvc.UI
{
    /// <summary>
    /// What the builders of the grid's cells read from the grid without knowing its model type.
    /// </summary>
    public interface IGrid
    {
        ComponentSize Size { get; }
    }
}
