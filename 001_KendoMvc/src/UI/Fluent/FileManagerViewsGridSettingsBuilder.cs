/*
 * Gives the caller's configurator a column factory over the grid view's Columns list, so columns
 * go straight into the grid settings in the order they are created.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the grid view of the file manager.
    /// </summary>
    public class FileManagerViewsGridSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerViewsGridSettings container;

        public FileManagerViewsGridSettingsBuilder(FileManagerViewsGridSettings settings)
        {
            container = settings;
        }

        public FileManagerViewsGridSettingsBuilder Columns(Action<FileManagerViewsGridSettingsColumnFactory> configurator)
        {
            configurator(new FileManagerViewsGridSettingsColumnFactory(container.Columns));
            return this;
        }
    }
}
