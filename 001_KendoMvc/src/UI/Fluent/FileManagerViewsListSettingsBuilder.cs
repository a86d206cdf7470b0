/*
 * Stores the list view's main, edit and alternate templates. Each comes in three fields, Template,
 * TemplateId and TemplateHandler, with matching Edit and Alt prefixes. Each setter writes its own
 * field and returns the builder, and none of them clears the other forms.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the list view of the file manager.
    /// </summary>
    public class FileManagerViewsListSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerViewsListSettings container;

        public FileManagerViewsListSettingsBuilder(FileManagerViewsListSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Setting Template leaves TemplateId and TemplateHandler as they were, so more than one
        /// form can end up set on the same view.
        /// </summary>
        public FileManagerViewsListSettingsBuilder Template(string value)
        {
            container.Template = value;
            return this;
        }

        public FileManagerViewsListSettingsBuilder TemplateId(string value)
        {
            container.TemplateId = value;
            return this;
        }

        public FileManagerViewsListSettingsBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        public FileManagerViewsListSettingsBuilder EditTemplate(string value)
        {
            container.EditTemplate = value;
            return this;
        }

        public FileManagerViewsListSettingsBuilder EditTemplateId(string value)
        {
            container.EditTemplateId = value;
            return this;
        }

        public FileManagerViewsListSettingsBuilder EditTemplateHandler(string value)
        {
            container.EditTemplateHandler = value;
            return this;
        }

        /// <summary>
        /// The Alt setters mirror the main template setters but write to their own three fields.
        /// </summary>
        public FileManagerViewsListSettingsBuilder AltTemplate(string value)
        {
            container.AltTemplate = value;
            return this;
        }

        public FileManagerViewsListSettingsBuilder AltTemplateId(string value)
        {
            container.AltTemplateId = value;
            return this;
        }

        public FileManagerViewsListSettingsBuilder AltTemplateHandler(string value)
        {
            container.AltTemplateHandler = value;
            return this;
        }
    }
}
