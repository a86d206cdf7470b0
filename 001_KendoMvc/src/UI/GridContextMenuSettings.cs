namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The grid's context menu: the items of the header's menu and of the rows' menu.
    /// </summary>
    public class GridContextMenuSettings
    {
        public bool Enabled { get; set; }

        public List<IGridContextMenuCommand> Head { get; } = new List<IGridContextMenuCommand>();

        public List<IGridContextMenuCommand> Body { get; } = new List<IGridContextMenuCommand>();

        /// <summary>
        /// Empty when neither menu got items: the grid then writes true.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>();

            if (Head.Any())
            {
                json["head"] = Head.Select(item => item.Serialize()).ToList();
            }

            if (Body.Any())
            {
                json["body"] = Body.Select(item => item.Serialize()).ToList();
            }

            return json;
        }
    }
}
