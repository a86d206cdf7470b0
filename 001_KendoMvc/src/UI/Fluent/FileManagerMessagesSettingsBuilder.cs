/*
 * Top level of the file manager texts. It splits them into toolbar, dialog and preview pane groups
 * and gives each configurator a builder over the matching settings object of the wrapped messages
 * container, so changes land there directly.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the file manager.
    /// </summary>
    public class FileManagerMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerMessagesSettings container;

        public FileManagerMessagesSettingsBuilder(FileManagerMessagesSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Each group method can be called more than once, and every call edits the same group
        /// object.
        /// </summary>
        public FileManagerMessagesSettingsBuilder Toolbar(Action<FileManagerMessagesToolbarSettingsBuilder> configurator)
        {
            configurator(new FileManagerMessagesToolbarSettingsBuilder(container.Toolbar));
            return this;
        }

        public FileManagerMessagesSettingsBuilder Dialogs(Action<FileManagerMessagesDialogsSettingsBuilder> configurator)
        {
            configurator(new FileManagerMessagesDialogsSettingsBuilder(container.Dialogs));
            return this;
        }

        public FileManagerMessagesSettingsBuilder PreviewPane(Action<FileManagerMessagesPreviewPaneSettingsBuilder> configurator)
        {
            configurator(new FileManagerMessagesPreviewPaneSettingsBuilder(container.PreviewPane));
            return this;
        }
    }
}
