/*
 * Each Add creates an empty column, appends it to the shared Columns list and returns a builder
 * for it, so columns keep call order.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds columns to the file manager grid view.
    /// </summary>
    public class FileManagerViewsGridSettingsColumnFactory : IHideObjectMembers
    {
        private readonly List<FileManagerViewsGridSettingsColumn> container;

        public FileManagerViewsGridSettingsColumnFactory(List<FileManagerViewsGridSettingsColumn> container)
        {
            this.container = container;
        }

        public virtual FileManagerViewsGridSettingsColumnBuilder Add()
        {
            var item = new FileManagerViewsGridSettingsColumn();

            // The column is listed before it is configured, so a column on which no setter is
            // called still stays in the list.
            container.Add(item);

            return new FileManagerViewsGridSettingsColumnBuilder(item);
        }
    }
}
