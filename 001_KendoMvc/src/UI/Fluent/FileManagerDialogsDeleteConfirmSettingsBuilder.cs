/*
 * Writes the delete confirmation dialog's width, title, closable flag and body text onto the
 * settings object it wraps. It also passes that object's Actions collection to an action factory
 * for the caller to fill. Every setter returns the same builder, and repeated calls overwrite
 * earlier values.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the delete confirmation dialog of the file manager.
    /// </summary>
    public class FileManagerDialogsDeleteConfirmSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsDeleteConfirmSettings container;

        public FileManagerDialogsDeleteConfirmSettingsBuilder(FileManagerDialogsDeleteConfirmSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Width is stored as a plain double with no range check.
        /// </summary>
        public FileManagerDialogsDeleteConfirmSettingsBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

        public FileManagerDialogsDeleteConfirmSettingsBuilder Title(string value)
        {
            container.Title = value;
            return this;
        }

        public FileManagerDialogsDeleteConfirmSettingsBuilder Closable(bool value)
        {
            container.Closable = value;
            return this;
        }

        public FileManagerDialogsDeleteConfirmSettingsBuilder Content(string value)
        {
            container.Content = value;
            return this;
        }

        /// <summary>
        /// The factory receives the dialog's Actions collection and runs before this method
        /// returns.
        /// </summary>
        public FileManagerDialogsDeleteConfirmSettingsBuilder Actions(Action<FileManagerDialogsDeleteConfirmSettingsActionFactory> configurator)
        {
            configurator(new FileManagerDialogsDeleteConfirmSettingsActionFactory(container.Actions));
            return this;
        }
    }
}
