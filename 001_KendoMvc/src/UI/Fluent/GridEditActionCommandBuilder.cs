namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the edit command and the texts of its update and cancel buttons.
    /// </summary>
    public class GridEditActionCommandBuilder : GridActionCommandBuilderBase<GridEditActionCommand, GridEditActionCommandBuilder>
    {
        public GridEditActionCommandBuilder(GridEditActionCommand command) : base(command)
        {
        }

        public GridEditActionCommandBuilder UpdateText(string text)
        {
            Command.UpdateText = text;
            return this;
        }

        public GridEditActionCommandBuilder CancelText(string text)
        {
            Command.CancelText = text;
            return this;
        }
    }
}
