/*
 * Stores the folder tree's template in one of three fields (Template, TemplateId or
 * TemplateHandler) on the wrapped settings object. Each setter writes only its own field and
 * returns the builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the folder tree view of the file manager.
    /// </summary>
    public class FileManagerViewsTreeSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerViewsTreeSettings container;

        public FileManagerViewsTreeSettingsBuilder(FileManagerViewsTreeSettings settings)
        {
            container = settings;
        }

        public FileManagerViewsTreeSettingsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        public FileManagerViewsTreeSettingsBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        /// <summary>
        /// TemplateHandler is a plain string, and nothing here checks what it names.
        /// </summary>
        public FileManagerViewsTreeSettingsBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }
    }
}
