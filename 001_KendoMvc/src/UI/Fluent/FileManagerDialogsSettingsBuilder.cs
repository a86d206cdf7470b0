/*
 * Routes configuration of the four file manager dialogs (upload, move confirmation, delete
 * confirmation and rename prompt) to builders, each wrapping the matching settings object on the
 * dialogs container. The caller's configurator runs at once, so the dialog settings change before
 * the method returns. Calling a method twice runs both configurators on the same object.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the dialogs of the file manager.
    /// </summary>
    public class FileManagerDialogsSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerDialogsSettings container;

        public FileManagerDialogsSettingsBuilder(FileManagerDialogsSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// A null configurator fails when invoked, after the builder has already been created.
        /// </summary>
        public FileManagerDialogsSettingsBuilder Upload(Action<FileManagerDialogsUploadSettingsBuilder> configurator)
        {
            configurator(new FileManagerDialogsUploadSettingsBuilder(container.Upload));
            return this;
        }

        public FileManagerDialogsSettingsBuilder MoveConfirm(Action<FileManagerDialogsMoveConfirmSettingsBuilder> configurator)
        {
            configurator(new FileManagerDialogsMoveConfirmSettingsBuilder(container.MoveConfirm));
            return this;
        }

        public FileManagerDialogsSettingsBuilder DeleteConfirm(Action<FileManagerDialogsDeleteConfirmSettingsBuilder> configurator)
        {
            configurator(new FileManagerDialogsDeleteConfirmSettingsBuilder(container.DeleteConfirm));
            return this;
        }

        public FileManagerDialogsSettingsBuilder RenamePrompt(Action<FileManagerDialogsRenamePromptSettingsBuilder> configurator)
        {
            configurator(new FileManagerDialogsRenamePromptSettingsBuilder(container.RenamePrompt));
            return this;
        }
    }
}
