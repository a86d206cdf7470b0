/*
 * Configures a FileManager widget through chained calls. Plain setters store values on the
 * component. Each nested section (data source, toolbar, views, dialogs, breadcrumb, context menu,
 * messages) is edited by passing the component's existing settings object to the caller's
 * configurator, wrapped in a matching builder. The configurators run synchronously, so their
 * changes are in place when the call returns.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder of a file manager: its data source, upload address, toolbar, views, dialogs,
    /// breadcrumb, context menu and texts.
    /// </summary>
    public class FileManagerBuilder : WidgetBuilderBase<FileManager, FileManagerBuilder>, IHideObjectMembers
    {
        public FileManagerBuilder(FileManager component)
            : base(component)
        {
        }

        /// <summary>
        /// Configures the data source of the files and folders.
        /// </summary>
        public FileManagerBuilder DataSource(Action<DataSourceBuilder<IFileManagerEntry>> configurator)
        {
            // The data source builder also gets the component's view context and URL generator,
            // the same pair the two-argument UploadUrl uses to build addresses.
            configurator(new DataSourceBuilder<IFileManagerEntry>(Component.DataSource, Component.ViewContext, Component.UrlGenerator));

            return this;
        }

        /// <summary>
        /// Stores the address as given, and a later call to either UploadUrl overload replaces it.
        /// </summary>
        public FileManagerBuilder UploadUrl(string url)
        {
            Component.UploadUrl = url;

            return this;
        }

        /// <summary>
        /// The address of the given action, files are uploaded to.
        /// </summary>
        public FileManagerBuilder UploadUrl(string actionName, string controllerName)
        {
            // The address comes from the component's URL generator, called with the view context
            // and no route values.
            Component.UploadUrl = Component.UrlGenerator.Generate(Component.ViewContext, actionName, controllerName, null);

            return this;
        }

        /// <summary>
        /// The view name is stored as given, with no check against the views configured through
        /// Views.
        /// </summary>
        public FileManagerBuilder InitialView(string value)
        {
            Component.InitialView = value;

            return this;
        }

        public FileManagerBuilder Height(double value)
        {
            Component.Height = value;

            return this;
        }

        /// <summary>
        /// Adds the tools of the toolbar.
        /// </summary>
        public FileManagerBuilder Toolbar(Action<FileManagerToolbarSettingsItemFactory> configurator)
        {
            // The factory receives only the toolbar's Items list, not the whole toolbar settings
            // object.
            configurator(new FileManagerToolbarSettingsItemFactory(Component.Toolbar.Items));

            return this;
        }

        public FileManagerBuilder Views(Action<FileManagerViewsSettingsBuilder> configurator)
        {
            configurator(new FileManagerViewsSettingsBuilder(Component.Views));

            return this;
        }

        public FileManagerBuilder Dialogs(Action<FileManagerDialogsSettingsBuilder> configurator)
        {
            configurator(new FileManagerDialogsSettingsBuilder(Component.Dialogs));

            return this;
        }

        public FileManagerBuilder Breadcrumb(Action<FileManagerBreadcrumbSettingsBuilder> configurator)
        {
            configurator(new FileManagerBreadcrumbSettingsBuilder(Component.Breadcrumb));

            return this;
        }

        public FileManagerBuilder ContextMenu(Action<FileManagerContextMenuSettingsBuilder> configurator)
        {
            configurator(new FileManagerContextMenuSettingsBuilder(Component.ContextMenu));

            return this;
        }

        public FileManagerBuilder Messages(Action<FileManagerMessagesSettingsBuilder> configurator)
        {
            configurator(new FileManagerMessagesSettingsBuilder(Component.Messages));

            return this;
        }
    }
}
