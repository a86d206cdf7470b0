namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the toolbar's group tool.
    /// </summary>
    public class GridToolBarGroupCommandBuilder<T> : GridToolBarCommandBuilderBase<T, GridToolBarGroupCommand<T>, GridToolBarGroupCommandBuilder<T>>
        where T : class
    {
        public GridToolBarGroupCommandBuilder(GridToolBarGroupCommand<T> command) : base(command)
        {
        }

        /// <summary>
        /// Whether the tool shows a clear button.
        /// </summary>
        public GridToolBarGroupCommandBuilder<T> ClearButton(bool value)
        {
            Command.ClearButton = value;
            return this;
        }
    }
}
