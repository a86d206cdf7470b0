namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the toolbar's save command and the text of the cancel command next to it.
    /// </summary>
    public class GridToolBarSaveCommandBuilder<T> : GridToolBarCommandBuilderBase<T, GridToolBarSaveCommand<T>, GridToolBarSaveCommandBuilder<T>>
        where T : class
    {
        public GridToolBarSaveCommandBuilder(GridToolBarSaveCommand<T> command) : base(command)
        {
        }

        public GridToolBarSaveCommandBuilder<T> SaveText(string text)
        {
            Command.SaveText = text;
            return this;
        }

        public GridToolBarSaveCommandBuilder<T> CancelText(string text)
        {
            Command.CancelText = text;
            return this;
        }
    }
}
