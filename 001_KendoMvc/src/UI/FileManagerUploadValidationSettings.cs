namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents the validation configuration for the upload.
    /// </summary>
    public class FileManagerUploadValidationSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FileManagerUploadValidationSettings"/> class.
        /// </summary>
        public FileManagerUploadValidationSettings()
        {
        }

        /// <summary>
        /// Gets or sets a list of extension names which are allowed for upload.
        /// </summary>
        /// <value>
        /// The allowed extensions.
        /// </value>
        public string[] AllowedExtensions { get; set; }

        /// <summary>
        /// Gets or sets the maximum length (in bytes) for valid files.
        /// </summary>
        /// <value>
        /// The size of the maximum file.
        /// </value>
        public double? MaxFileSize { get; set; }

        /// <summary>
        /// Gets or sets the minimum length (in bytes) for valid files.
        /// </summary>
        /// <value>
        /// The size of the minimum file.
        /// </value>
        public double? MinFileSize { get; set; }

        /// <summary>
        /// Serializes to the specified JSON.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // A null array is omitted. An empty array is not null, so it is still written, unlike
            // the nested objects elsewhere that are dropped when empty.
            if (AllowedExtensions != null)
            {
                json["allowedExtensions"] = AllowedExtensions;
            }

            // Sizes are in bytes. For example, a 5 MB limit is 5 * 1024 * 1024 = 5242880. Either
            // bound can be sent without the other.
            if (MaxFileSize.HasValue)
            {
                json["maxFileSize"] = MaxFileSize;
            }

            if (MinFileSize.HasValue)
            {
                json["minFileSize"] = MinFileSize;
            }
        }
    }
}
