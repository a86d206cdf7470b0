/*
 * Collects the twelve optional texts of the file manager's upload part into a flat map with
 * camel-cased keys. Each property is tested with HasValue() on its own and copied under its key,
 * so any subset can be set and each text left out adds no key.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the file manager upload; only the texts that are set are written.
    /// </summary>
    public class FileManagerUploadLocalizationSettings : JsonObject
    {
        public string Cancel { get; set; }

        public string ClearSelectedFiles { get; set; }

        public string DropFilesHere { get; set; }

        /// <summary>
        /// The header status texts and the plain status texts (StatusFailed, StatusUploaded,
        /// StatusUploading) are separate entries, and setting one group does not fill the other.
        /// </summary>
        public string HeaderStatusUploaded { get; set; }

        public string HeaderStatusUploading { get; set; }

        public string Remove { get; set; }

        public string Retry { get; set; }

        public string Select { get; set; }

        public string UploadSelectedFiles { get; set; }

        /// <summary>
        /// Only the plain status group has a failed text; the header group has just uploaded and
        /// uploading.
        /// </summary>
        public string StatusFailed { get; set; }

        public string StatusUploaded { get; set; }

        public string StatusUploading { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Example: with only Cancel and Retry passing HasValue(), the map has exactly the
            // "cancel" and "retry" keys.
            if (Cancel.HasValue())
            {
                json["cancel"] = Cancel;
            }

            if (ClearSelectedFiles.HasValue())
            {
                json["clearSelectedFiles"] = ClearSelectedFiles;
            }

            if (DropFilesHere.HasValue())
            {
                json["dropFilesHere"] = DropFilesHere;
            }

            if (HeaderStatusUploaded.HasValue())
            {
                json["headerStatusUploaded"] = HeaderStatusUploaded;
            }

            if (HeaderStatusUploading.HasValue())
            {
                json["headerStatusUploading"] = HeaderStatusUploading;
            }

            if (Remove.HasValue())
            {
                json["remove"] = Remove;
            }

            if (Retry.HasValue())
            {
                json["retry"] = Retry;
            }

            if (Select.HasValue())
            {
                json["select"] = Select;
            }

            if (UploadSelectedFiles.HasValue())
            {
                json["uploadSelectedFiles"] = UploadSelectedFiles;
            }

            if (StatusFailed.HasValue())
            {
                json["statusFailed"] = StatusFailed;
            }

            if (StatusUploaded.HasValue())
            {
                json["statusUploaded"] = StatusUploaded;
            }

            if (StatusUploading.HasValue())
            {
                json["statusUploading"] = StatusUploading;
            }
        }
    }
}
