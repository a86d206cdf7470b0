/*
 * A grid column of command buttons. It writes the base column keys and then, when any command was
 * added, each command serialized with the owning grid's URL builder under "command".
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A column of command buttons, such as edit and destroy.
    /// </summary>
    public class GridActionColumn<T> : GridColumnBase<T>, IGridActionColumn where T : class
    {
        public GridActionColumn(Grid<T> grid) : base(grid)
        {
            Commands = new List<IGridActionCommand>();
        }

        public IList<IGridActionCommand> Commands { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            base.Serialize(json);

            if (Commands.Any())
            {
                // The URL builder is read from the grid each time this runs, so a replaced builder
                // is used.
                json["command"] = Commands.Select(command => command.Serialize(Grid.UrlBuilder)).ToList();
            }
        }
    }
}
