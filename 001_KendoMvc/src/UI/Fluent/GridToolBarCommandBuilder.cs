namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures a toolbar command: text, icon class and HTML attributes.
    /// </summary>
    public class GridToolBarCommandBuilder<T> : GridToolBarCommandBuilderBase<T, GridActionCommandBase, GridToolBarCommandBuilder<T>>
        where T : class
    {
        public GridToolBarCommandBuilder(GridActionCommandBase command) : base(command)
        {
        }
    }
}
