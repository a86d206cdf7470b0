namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the items of one context menu, in call order.
    /// </summary>
    public class GridContextMenuItemFactory : IHideObjectMembers
    {
        private readonly IList<IGridContextMenuCommand> items;

        public GridContextMenuItemFactory(IList<IGridContextMenuCommand> items)
        {
            this.items = items;
        }

        /// <summary>
        /// A custom item, configured through the returned builder.
        /// </summary>
        public GridContextMenuItemBuilder Add()
        {
            var item = new GridContextMenuCommand();
            items.Add(item);
            return new GridContextMenuItemBuilder(item);
        }

        /// <summary>
        /// A built-in command by name, such as "copySelection" or "sortAsc".
        /// </summary>
        public GridContextMenuItemBuilder Add(string name)
        {
            return Add().Name(name);
        }
    }
}
