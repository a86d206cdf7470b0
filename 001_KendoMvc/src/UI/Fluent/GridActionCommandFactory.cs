/*
 * Each method creates one command, adds it to the column's command list at once and returns a
 * builder over that same object, so later builder calls change the command already in the column.
 * Edit and Destroy also switch on editing for the whole grid through the column's Grid reference;
 * Custom and Select leave it alone.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds commands to a command column, in call order.
    /// </summary>
    public class GridActionCommandFactory<T> : IHideObjectMembers where T : class
    {
        private readonly GridActionColumn<T> column;

        public GridActionCommandFactory(GridActionColumn<T> column)
        {
            this.column = column;
        }

        /// <summary>
        /// Adding an edit button switches grid editing on.
        /// </summary>
        public GridEditActionCommandBuilder Edit()
        {
            var command = new GridEditActionCommand();

            column.Commands.Add(command);
            column.Grid.Editable.Enabled = true;

            return new GridEditActionCommandBuilder(command);
        }

        public GridDestroyActionCommandBuilder Destroy()
        {
            var command = new GridDestroyActionCommand();

            column.Commands.Add(command);
            column.Grid.Editable.Enabled = true;

            return new GridDestroyActionCommandBuilder(command);
        }

        public GridCustomActionCommandBuilder<T> Custom(string name)
        {
            // The name doubles as the button text until Text is set on the builder; for example
            // Custom("details") shows "details".
            var command = new GridCustomActionCommand<T> { Name = name, Text = name };

            column.Commands.Add(command);

            return new GridCustomActionCommandBuilder<T>(command);
        }

        public GridSelectActionCommandBuilder Select()
        {
            var command = new GridSelectActionCommand();

            column.Commands.Add(command);

            return new GridSelectActionCommandBuilder(command);
        }
    }
}
