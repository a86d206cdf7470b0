namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the toolbar's filter tool.
    /// </summary>
    public class GridToolBarFilterCommandBuilder<T> : GridToolBarCommandBuilderBase<T, GridToolBarFilterCommand<T>, GridToolBarFilterCommandBuilder<T>>
        where T : class
    {
        public GridToolBarFilterCommandBuilder(GridToolBarFilterCommand<T> command) : base(command)
        {
        }

        /// <summary>
        /// Whether the tool shows a clear button.
        /// </summary>
        public GridToolBarFilterCommandBuilder<T> ClearButton(bool value)
        {
            Command.ClearButton = value;
            return this;
        }
    }
}
