namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the toolbar's sort tool.
    /// </summary>
    public class GridToolBarSortCommandBuilder<T> : GridToolBarCommandBuilderBase<T, GridToolBarSortCommand<T>, GridToolBarSortCommandBuilder<T>>
        where T : class
    {
        public GridToolBarSortCommandBuilder(GridToolBarSortCommand<T> command) : base(command)
        {
        }

        /// <summary>
        /// Whether the tool shows a clear button.
        /// </summary>
        public GridToolBarSortCommandBuilder<T> ClearButton(bool value)
        {
            Command.ClearButton = value;
            return this;
        }
    }
}
