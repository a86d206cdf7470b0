/*
 * Provides fluent configuration for the file manager's dialog message groups. Each method wraps
 * one sub-object of the shared settings container in its own builder, passes that builder to the
 * caller's delegate, and returns this builder so calls can chain. Each builder is constructed over
 * the container's existing sub-object, not a copy. The methods can be called in any order. Calling
 * one twice runs both delegates against the same sub-object.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class FileManagerMessagesDialogsSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Holds the caller's settings object. Every method reads a sub-object from it and none
        /// replaces it.
        /// </summary>
        private readonly FileManagerMessagesDialogsSettings container;

        public FileManagerMessagesDialogsSettingsBuilder(FileManagerMessagesDialogsSettings settings)
        {
            // There is no null check here, so a null settings object fails only when a method
            // first reads one of its properties.
            container = settings;
        }

        public FileManagerMessagesDialogsSettingsBuilder Upload(Action<FileManagerMessagesDialogsUploadSettingsBuilder> configurator)
        {
            // The delegate runs synchronously before this method returns. A null configurator
            // throws at this call.
            configurator(new FileManagerMessagesDialogsUploadSettingsBuilder(container.Upload));

            // Returning this lets Upload, MoveConfirm, DeleteConfirm and RenamePrompt be chained
            // in a single expression.
            return this;
        }

        /// <summary>
        /// Configures the messages for the move file confirmation dialog.
        /// </summary>
        /// <example>
        /// <code lang="CS">
        ///     settings.Messages(messages => messages.Dialogs(dialodMessages =>
        ///     {
        ///         dialodMessages.MoveConfirm(confirm =>
        ///         {
        ///             confirm.Title("Move Files");
        ///             confirm.Destination("Destination:");
        ///             confirm.OkText("Move");
        ///             confirm.CancelText("Cancel");
        ///         });
        ///     }));
        /// </code>
        /// <code lang="ASPX">
        ///    &lt;%: Html.Kendo().FileManager()
        ///        .Name("filemanager")
        ///        .Messages(messages => messages.Dialogs(dialodMessages =>
        ///        {
        ///            dialodMessages.MoveConfirm(confirm =>
        ///            {
        ///                confirm.Title("Move Files");
        ///                confirm.Destination("Destination:");
        ///                confirm.OkText("Move");
        ///                confirm.CancelText("Cancel");
        ///            });
        ///        }))
        ///    %&gt;
        /// </code>
        /// </example>
        /// <param name="configurator">An <see cref="Action{T}"/> which receives an instance of <see cref="FileManagerMessagesDialogsMoveConfirmSettingsBuilder"/> to build.</param>
        /// <returns>The builder object.</returns>
        public FileManagerMessagesDialogsSettingsBuilder MoveConfirm(Action<FileManagerMessagesDialogsMoveConfirmSettingsBuilder> configurator)
        {
            configurator(new FileManagerMessagesDialogsMoveConfirmSettingsBuilder(container.MoveConfirm));

            return this;
        }

        public FileManagerMessagesDialogsSettingsBuilder DeleteConfirm(Action<FileManagerMessagesDialogsDeleteConfirmSettingsBuilder> configurator)
        {
            // This uses the same pattern as Upload, bound to the DeleteConfirm sub-object.
            configurator(new FileManagerMessagesDialogsDeleteConfirmSettingsBuilder(container.DeleteConfirm));

            return this;
        }

        public FileManagerMessagesDialogsSettingsBuilder RenamePrompt(Action<FileManagerMessagesDialogsRenamePromptSettingsBuilder> configurator)
        {
            configurator(new FileManagerMessagesDialogsRenamePromptSettingsBuilder(container.RenamePrompt));

            return this;
        }
    }
}
