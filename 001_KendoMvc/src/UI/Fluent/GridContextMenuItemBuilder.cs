/*
 * Wraps one context menu command and writes each chained call onto it, returning the same builder
 * so settings can be strung together.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures an item of the grid's context menu.
    /// </summary>
    public class GridContextMenuItemBuilder : IHideObjectMembers
    {
        private readonly GridContextMenuCommand item;

        public GridContextMenuItemBuilder(GridContextMenuCommand item)
        {
            this.item = item;
        }

        public GridContextMenuItemBuilder Name(string value)
        {
            // Name and Command are separate: the item factory's Add(name) sets only Name.
            item.Name = value;
            return this;
        }

        public GridContextMenuItemBuilder Text(string value)
        {
            item.Text = value;
            return this;
        }

        public GridContextMenuItemBuilder Icon(string value)
        {
            item.Icon = value;
            return this;
        }

        /// <summary>
        /// Writes into item.IconSettings, not item.Icon; the two Icon overloads set separate
        /// properties and neither clears the other.
        /// </summary>
        public GridContextMenuItemBuilder Icon(Action<GridContextMenuIconSettingsBuilder> configurator)
        {
            configurator(new GridContextMenuIconSettingsBuilder(item.IconSettings));
            return this;
        }

        /// <summary>
        /// The name of the client command the item runs.
        /// </summary>
        public GridContextMenuItemBuilder Command(string value)
        {
            item.Command = value;
            return this;
        }
    }
}
