namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Extensions;

    /// <summary>
    /// Represents the async configuration of the upload.
    /// </summary>
    public class FileManagerUploadAsyncSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerUploadAsyncSettings"/> class.
        /// </summary>
        public FileManagerUploadAsyncSettings()
        {
        }

        /// <summary>
        /// Gets or sets a flag which indicates that files will be uploaded as soon as possible.
        /// </summary>        
        public bool? AutoUpload { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates that multiple files will be uploaded within a single request.
        /// </summary>
        public bool? Batch { get; set; }

        /// <summary>
        /// Gets or sets the size of file chunks (in bytes). The chunk feature is disabled when the chunkSize is set to 0.
        /// </summary>
        public double? ChunkSize { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates that multiple files will be uploaded asynchronously.
        /// </summary>
        public bool? Concurrent { get; set; }

        /// <summary>
        /// Gets or sets the time in milliseconds after which the file will be automatically re-uploaded.
        /// </summary>
        public double? AutoRetryAfter { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of retries.
        /// </summary>
        /// <value>
        /// The maximum auto retries.
        /// </value>
        public double? MaxAutoRetries { get; set; }

        /// <summary>
        /// Gets or sets the name of the field which will contain the uploaded files.
        /// </summary>
        /// <value>
        /// The name of the save field.
        /// </value>
        public string SaveField { get; set; }

        /// <summary>
        /// Gets or sets URL of the server-side upload handler.
        /// </summary>
        /// <value>
        /// The save URL.
        /// </value>
        public string SaveUrl { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates the underlying mechanism used to read file information in chunks.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use array buffer]; otherwise, <c>false</c>.
        /// </value>
        public bool? UseArrayBuffer { get; set; }

        /// <summary>
        /// Gets or sets a flag which indicates that a cross-site access control request will be sent with credentials.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [with credentials]; otherwise, <c>false</c>.
        /// </value>
        public bool? WithCredentials { get; set; }

        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // All options are nullable. Null leaves the key out and the client default applies,
            // while an explicit false is still sent, so false and unset are not the same.
            if (AutoUpload.HasValue)
            {
                json["autoUpload"] = AutoUpload;
            }

            if (Batch.HasValue)
            {
                json["batch"] = Batch;
            }

            // This value is bytes per chunk, and zero is still written, which switches chunking
            // off. For example, 1048576 sends a 3670016-byte file as 4 chunks, since 3670016 /
            // 1048576 = 3.5, rounded up.
            if (ChunkSize.HasValue)
            {
                json["chunkSize"] = ChunkSize;
            }

            if (Concurrent.HasValue)
            {
                json["concurrent"] = Concurrent;
            }

            // This value is in milliseconds. For example, 2000 re-uploads a failed file two
            // seconds later, up to MaxAutoRetries times.
            if (AutoRetryAfter.HasValue)
            {
                json["autoRetryAfter"] = AutoRetryAfter;
            }

            if (MaxAutoRetries.HasValue)
            {
                json["maxAutoRetries"] = MaxAutoRetries;
            }

            // SaveField and SaveUrl are left out when unset rather than sent empty.
            if (SaveField.HasValue())
            {
                json["saveField"] = SaveField;
            }

            if (SaveUrl.HasValue())
            {
                json["saveUrl"] = SaveUrl;
            }

            if (UseArrayBuffer.HasValue)
            {
                json["useArrayBuffer"] = UseArrayBuffer;
            }

            if (WithCredentials.HasValue)
            {
                json["withCredentials"] = WithCredentials;
            }
        }
    }
}
