/*
 * Groups the file manager's grid, tree and list view settings behind one fluent entry point. Each
 * method wraps the matching sub-settings object of the container in its own builder, runs the
 * caller's configurator on it at once, and returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class FileManagerViewsSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerViewsSettings container;

        public FileManagerViewsSettingsBuilder(FileManagerViewsSettings settings)
        {
            container = settings;
        }

        public FileManagerViewsSettingsBuilder Grid(Action<FileManagerViewsGridSettingsBuilder> configurator)
        {
            configurator(new FileManagerViewsGridSettingsBuilder(container.Grid));

            return this;
        }

        public FileManagerViewsSettingsBuilder Tree(Action<FileManagerViewsTreeSettingsBuilder> configurator)
        {
            configurator(new FileManagerViewsTreeSettingsBuilder(container.Tree));

            return this;
        }

        public FileManagerViewsSettingsBuilder List(Action<FileManagerViewsListSettingsBuilder> configurator)
        {
            configurator(new FileManagerViewsListSettingsBuilder(container.List));

            return this;
        }
    }
}
