/*
 * Select command builder with no members of its own; all chaining comes from
 * GridActionCommandBuilderBase.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class GridSelectActionCommandBuilder : GridActionCommandBuilderBase<GridSelectActionCommand, GridSelectActionCommandBuilder>
    {
        public GridSelectActionCommandBuilder(GridSelectActionCommand command) : base(command)
        {
        }
    }
}
