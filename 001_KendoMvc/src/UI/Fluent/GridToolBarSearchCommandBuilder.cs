/*
 * Gives the toolbar's search box a builder type of its own; all its options come from the shared
 * toolbar command builder base.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the toolbar's search box.
    /// </summary>
    public class GridToolBarSearchCommandBuilder<T> : GridToolBarCommandBuilderBase<T, GridToolBarSearchCommand<T>, GridToolBarSearchCommandBuilder<T>>
        where T : class
    {
        public GridToolBarSearchCommandBuilder(GridToolBarSearchCommand<T> command) : base(command)
        {
        }
    }
}
