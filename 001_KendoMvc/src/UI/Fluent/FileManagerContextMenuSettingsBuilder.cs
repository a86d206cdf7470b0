/*
 * Hands the context menu's item list to a factory, which the caller's configurator uses to append
 * menu entries, so the settings object is edited in place.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the context menu of the file manager.
    /// </summary>
    public class FileManagerContextMenuSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerContextMenuSettings container;

        public FileManagerContextMenuSettingsBuilder(FileManagerContextMenuSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Entries added here go after any already in the list.
        /// </summary>
        public FileManagerContextMenuSettingsBuilder Items(Action<FileManagerContextMenuSettingsItemFactory> configurator)
        {
            configurator(new FileManagerContextMenuSettingsItemFactory(container.Items));
            return this;
        }
    }
}
