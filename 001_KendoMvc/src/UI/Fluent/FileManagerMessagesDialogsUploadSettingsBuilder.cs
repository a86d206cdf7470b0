/*
 * Stores the upload dialog's title and its clear and done texts on the wrapped messages object,
 * one field per setter, each returning the builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the upload dialog.
    /// </summary>
    public class FileManagerMessagesDialogsUploadSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerMessagesDialogsUploadSettings container;

        public FileManagerMessagesDialogsUploadSettingsBuilder(FileManagerMessagesDialogsUploadSettings settings)
        {
            container = settings;
        }

        public FileManagerMessagesDialogsUploadSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        /// <summary>
        /// Clear and Done are texts only, and no button behavior is set here.
        /// </summary>
        public FileManagerMessagesDialogsUploadSettingsBuilder Clear(string value)
        {
            container.Clear = value;
            return this;
        }

        public FileManagerMessagesDialogsUploadSettingsBuilder Done(string value)
        {
            container.Done = value;
            return this;
        }
    }
}
