namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the items of the grid's context menus.
    /// </summary>
    public class GridContextMenuSettingsBuilder : IHideObjectMembers
    {
        private readonly GridContextMenuSettings settings;

        public GridContextMenuSettingsBuilder(GridContextMenuSettings settings)
        {
            this.settings = settings;
        }

        /// <summary>
        /// The items of the menu opened on the column headers.
        /// </summary>
        public GridContextMenuSettingsBuilder Head(Action<GridContextMenuItemFactory> configurator)
        {
            configurator(new GridContextMenuItemFactory(settings.Head));
            return this;
        }

        /// <summary>
        /// The items of the menu opened on the rows.
        /// </summary>
        public GridContextMenuSettingsBuilder Body(Action<GridContextMenuItemFactory> configurator)
        {
            configurator(new GridContextMenuItemFactory(settings.Body));
            return this;
        }
    }
}
