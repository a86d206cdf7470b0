/*
 * Holds the asynchronous upload options and writes into the given dictionary only those that were
 * set, under the client's camel-case keys. An instance with nothing set adds no keys, which Upload
 * treats as no async section.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The asynchronous mode of an upload: where files are saved and removed, and how they are sent.
    /// </summary>
    public class UploadAsyncSettings : JsonObject
    {
        public string SaveUrl { get; set; }

        public string RemoveUrl { get; set; }

        public string RemoveVerb { get; set; }

        public string SaveField { get; set; }

        public string RemoveField { get; set; }

        public bool? AutoUpload { get; set; }

        public bool? Batch { get; set; }

        public double? ChunkSize { get; set; }

        public bool? Concurrent { get; set; }

        public bool? WithCredentials { get; set; }

        /// <summary>
        /// Fills the dictionary passed in. It only adds keys and never removes any already present.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (SaveUrl.HasValue())
            {
                json["saveUrl"] = SaveUrl;
            }

            if (RemoveUrl.HasValue())
            {
                json["removeUrl"] = RemoveUrl;
            }

            if (RemoveVerb.HasValue())
            {
                json["removeVerb"] = RemoveVerb;
            }

            if (SaveField.HasValue())
            {
                json["saveField"] = SaveField;
            }

            if (RemoveField.HasValue())
            {
                json["removeField"] = RemoveField;
            }

            // A nullable flag is written whenever it holds a value, so an explicit false is sent
            // while an unset flag is omitted. For example, AutoUpload = false gives "autoUpload":
            // false, and null gives no key.
            if (AutoUpload.HasValue)
            {
                json["autoUpload"] = AutoUpload;
            }

            if (Batch.HasValue)
            {
                json["batch"] = Batch;
            }

            if (ChunkSize.HasValue)
            {
                // The chunk size is sent as a number, as given.
                json["chunkSize"] = ChunkSize;
            }

            if (Concurrent.HasValue)
            {
                json["concurrent"] = Concurrent;
            }

            if (WithCredentials.HasValue)
            {
                json["withCredentials"] = WithCredentials;
            }
        }
    }
}
