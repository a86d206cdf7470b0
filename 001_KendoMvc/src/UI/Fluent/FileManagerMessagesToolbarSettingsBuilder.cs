/*
 * Sets the texts of the file manager toolbar: the create folder, upload, delete and rename
 * captions; the sort direction and sort field captions; the list and grid view captions; search;
 * and the details texts. Every method writes one string field of the wrapped messages object and
 * returns the builder. Nothing is checked, so null or empty strings are stored as given.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the file manager toolbar.
    /// </summary>
    public class FileManagerMessagesToolbarSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerMessagesToolbarSettings container;

        public FileManagerMessagesToolbarSettingsBuilder(FileManagerMessagesToolbarSettings settings)
        {
            container = settings;
        }

        public FileManagerMessagesToolbarSettingsBuilder CreateFolder(string value)
        {
            container.CreateFolder = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder Upload(string value)
        {
            container.Upload = value;
            return this;
        }

        /// <summary>
        /// SortDirection, SortDirectionAsc and SortDirectionDesc are three separate strings, each
        /// set on its own.
        /// </summary>
        public FileManagerMessagesToolbarSettingsBuilder SortDirection(string value)
        {
            container.SortDirection = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder SortDirectionAsc(string value)
        {
            container.SortDirectionAsc = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder SortDirectionDesc(string value)
        {
            container.SortDirectionDesc = value;
            return this;
        }

        /// <summary>
        /// SortField and each Field setter that follows store their own string only, and none of
        /// them changes how entries are sorted.
        /// </summary>
        public FileManagerMessagesToolbarSettingsBuilder SortField(string value)
        {
            container.SortField = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder NameField(string value)
        {
            container.NameField = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder SizeField(string value)
        {
            container.SizeField = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder TypeField(string value)
        {
            container.TypeField = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder DateModifiedField(string value)
        {
            container.DateModifiedField = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder DateCreatedField(string value)
        {
            container.DateCreatedField = value;
            return this;
        }

        /// <summary>
        /// ListView and GridView are captions only, while the view that opens first is chosen by
        /// InitialView on the FileManager builder.
        /// </summary>
        public FileManagerMessagesToolbarSettingsBuilder ListView(string value)
        {
            container.ListView = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder GridView(string value)
        {
            container.GridView = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder Search(string value)
        {
            container.Search = value;
            return this;
        }

        /// <summary>
        /// Details, DetailsChecked and DetailsUnchecked are three independent texts, and nothing
        /// here keeps them consistent with one another.
        /// </summary>
        public FileManagerMessagesToolbarSettingsBuilder Details(string value)
        {
            container.Details = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder DetailsChecked(string value)
        {
            container.DetailsChecked = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder DetailsUnchecked(string value)
        {
            container.DetailsUnchecked = value;
            return this;
        }

        /// <summary>
        /// Delete and Rename set toolbar captions only, separate from the dialog and context menu
        /// texts set through their own builders.
        /// </summary>
        public FileManagerMessagesToolbarSettingsBuilder Delete(string value)
        {
            container.Delete = value;
            return this;
        }

        public FileManagerMessagesToolbarSettingsBuilder Rename(string value)
        {
            container.Rename = value;
            return this;
        }
    }
}
