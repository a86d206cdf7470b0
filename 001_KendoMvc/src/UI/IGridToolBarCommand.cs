namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Marks the commands that go in the grid's toolbar.
    /// </summary>
    public interface IGridToolBarCommand
    {
    }
}
