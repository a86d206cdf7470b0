/*
 * Adds no settings of its own: the text, icon, attribute and template setters come from its base,
 * returning this builder typed as itself.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the destroy command.
    /// </summary>
    public class GridDestroyActionCommandBuilder : GridActionCommandBuilderBase<GridDestroyActionCommand, GridDestroyActionCommandBuilder>
    {
        public GridDestroyActionCommandBuilder(GridDestroyActionCommand command) : base(command)
        {
        }
    }
}
