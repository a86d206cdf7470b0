/*
 * Holds the labels of the file manager preview pane: the text shown when no file is selected, plus
 * the captions for extension, size, created and modified times, and items. Each setter writes one
 * string field of the wrapped messages object and returns the builder, so calls chain and a later
 * call replaces an earlier value.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the texts of the file manager preview pane.
    /// </summary>
    public class FileManagerMessagesPreviewPaneSettingsBuilder : IHideObjectMembers
    {
        private readonly FileManagerMessagesPreviewPaneSettings container;

        public FileManagerMessagesPreviewPaneSettingsBuilder(FileManagerMessagesPreviewPaneSettings settings)
        {
            container = settings;
        }

        public FileManagerMessagesPreviewPaneSettingsBuilder NoFileSelected(string value)
        {
            container.NoFileSelected = value;
            return this;
        }

        public FileManagerMessagesPreviewPaneSettingsBuilder Extension(string value)
        {
            container.Extension = value;
            return this;
        }

        public FileManagerMessagesPreviewPaneSettingsBuilder Size(string value)
        {
            container.Size = value;
            return this;
        }

        /// <summary>
        /// Created and CreatedUtc are two separate fields, so setting one does not fill the other,
        /// and the same holds for Modified and ModifiedUtc.
        /// </summary>
        public FileManagerMessagesPreviewPaneSettingsBuilder Created(string value)
        {
            container.Created = value;
            return this;
        }

        public FileManagerMessagesPreviewPaneSettingsBuilder CreatedUtc(string value)
        {
            container.CreatedUtc = value;
            return this;
        }

        public FileManagerMessagesPreviewPaneSettingsBuilder Modified(string value)
        {
            container.Modified = value;
            return this;
        }

        public FileManagerMessagesPreviewPaneSettingsBuilder ModifiedUtc(string value)
        {
            container.ModifiedUtc = value;
            return this;
        }

        /// <summary>
        /// Items is a caption string here, not a collection.
        /// </summary>
        public FileManagerMessagesPreviewPaneSettingsBuilder Items(string value)
        {
            container.Items = value;
            return this;
        }
    }
}
