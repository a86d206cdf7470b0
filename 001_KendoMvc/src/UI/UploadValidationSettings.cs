/*
 * Writes the configured upload checks into the given dictionary. The extension list goes out
 * whenever it is not null, so an empty array is still sent. Each size limit is written only when
 * it has a value.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The checks an upload makes on the files chosen: extensions and sizes.
    /// </summary>
    public class UploadValidationSettings : JsonObject
    {
        public string[] AllowedExtensions { get; set; }

        public double? MaxFileSize { get; set; }

        public double? MinFileSize { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (AllowedExtensions != null)
            {
                json["allowedExtensions"] = AllowedExtensions;
            }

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
