/*
 * Fluent setters for an upload's asynchronous settings. Each method writes one property of the
 * UploadAsyncSettings given to the constructor and returns this builder, which is how
 * UploadBuilder.Async edits the upload's own settings object in place. No value is checked or
 * converted here: URLs, field names and the HTTP verb are stored exactly as passed.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the asynchronous mode of an upload.
    /// </summary>
    public class UploadAsyncSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This settings object is the same one the Upload component holds, so each change is
        /// visible there at once.
        /// </summary>
        private readonly UploadAsyncSettings container;

        public UploadAsyncSettingsBuilder(UploadAsyncSettings settings)
        {
            container = settings;
        }

        public UploadAsyncSettingsBuilder SaveUrl(string value)
        {
            container.SaveUrl = value;
            return this;
        }

        public UploadAsyncSettingsBuilder RemoveUrl(string value)
        {
            container.RemoveUrl = value;
            return this;
        }

        public UploadAsyncSettingsBuilder RemoveVerb(string value)
        {
            container.RemoveVerb = value;
            return this;
        }

        public UploadAsyncSettingsBuilder SaveField(string value)
        {
            container.SaveField = value;
            return this;
        }

        public UploadAsyncSettingsBuilder RemoveField(string value)
        {
            container.RemoveField = value;
            return this;
        }

        public UploadAsyncSettingsBuilder AutoUpload(bool value)
        {
            container.AutoUpload = value;
            return this;
        }

        public UploadAsyncSettingsBuilder Batch(bool value)
        {
            container.Batch = value;
            return this;
        }

        /// <summary>
        /// ChunkSize is stored as a double with no range check, so zero or a negative value passes
        /// through unchanged.
        /// </summary>
        public UploadAsyncSettingsBuilder ChunkSize(double value)
        {
            container.ChunkSize = value;
            return this;
        }

        public UploadAsyncSettingsBuilder Concurrent(bool value)
        {
            container.Concurrent = value;
            return this;
        }

        public UploadAsyncSettingsBuilder WithCredentials(bool value)
        {
            container.WithCredentials = value;
            return this;
        }
    }
}
