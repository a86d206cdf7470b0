/*
 * Each Add call appends a new, empty context menu entry to the shared list and returns a builder
 * bound to it, so entries keep the order in which Add was called.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds entries to the file manager context menu.
    /// </summary>
    public class FileManagerContextMenuSettingsItemFactory : IHideObjectMembers
    {
        private readonly List<FileManagerContextMenuSettingsItem> container;

        public FileManagerContextMenuSettingsItemFactory(List<FileManagerContextMenuSettingsItem> container)
        {
            this.container = container;
        }

        public virtual FileManagerContextMenuSettingsItemBuilder Add()
        {
            var item = new FileManagerContextMenuSettingsItem();

            // The entry is added before any setter runs, so an entry left unconfigured still stays
            // in the menu.
            container.Add(item);

            return new FileManagerContextMenuSettingsItemBuilder(item);
        }
    }
}
