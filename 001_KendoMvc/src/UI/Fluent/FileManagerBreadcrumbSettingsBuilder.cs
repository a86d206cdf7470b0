/*
 * Hands the breadcrumb's root-icon and delimiter-icon settings objects to configurators supplied
 * by the caller, each wrapped in its own builder, so the nested calls edit the breadcrumb settings
 * in place.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the breadcrumb of the file manager.
    /// </summary>
    public class FileManagerBreadcrumbSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerBreadcrumbSettings container;

        public FileManagerBreadcrumbSettingsBuilder(FileManagerBreadcrumbSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The configurator runs at once, before this method returns, and a null configurator
        /// throws when it is invoked.
        /// </summary>
        public FileManagerBreadcrumbSettingsBuilder RootIcon(Action<FileManagerBreadcrumbRootIconSettingsBuilder> configurator)
        {
            configurator(new FileManagerBreadcrumbRootIconSettingsBuilder(container.RootIcon));
            return this;
        }

        public FileManagerBreadcrumbSettingsBuilder DelimiterIcon(Action<FileManagerBreadcrumbDelimiterIconSettingsBuilder> configurator)
        {
            configurator(new FileManagerBreadcrumbDelimiterIconSettingsBuilder(container.DelimiterIcon));
            return this;
        }
    }
}
