/*
 * Stores the delete confirmation dialog's texts (title, body, and the OK, cancel and close labels)
 * on the wrapped messages object. Each setter overwrites one field and returns the builder for
 * chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the delete confirmation dialog.
    /// </summary>
    public class FileManagerMessagesDialogsDeleteConfirmSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerMessagesDialogsDeleteConfirmSettings container;

        public FileManagerMessagesDialogsDeleteConfirmSettingsBuilder(FileManagerMessagesDialogsDeleteConfirmSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// This Title is a message text, separate from the Title on the dialog's own delete
        /// confirmation settings.
        /// </summary>
        public FileManagerMessagesDialogsDeleteConfirmSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerMessagesDialogsDeleteConfirmSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        /// <summary>
        /// OkText, Cancel and Close are separate fields, so setting one label leaves the others
        /// unchanged.
        /// </summary>
        public FileManagerMessagesDialogsDeleteConfirmSettingsBuilder OkText(string value)
        {
            container.OkText = value;
            return this;
        }

        public FileManagerMessagesDialogsDeleteConfirmSettingsBuilder Cancel(string value)
        {
            container.Cancel = value;
            return this;
        }

        public FileManagerMessagesDialogsDeleteConfirmSettingsBuilder Close(string value)
        {
            container.Close = value;
            return this;
        }
    }
}
