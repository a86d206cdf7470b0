/*
 * Groups the read, upload and download settings for server-side document processing, together with
 * an optional load-on-demand flag. The constructor creates all three children. Serialize turns
 * each child into its own dictionary with ToJson and nests it only when that dictionary holds at
 * least one entry.
 */
using Kendo.Mvc.Resources;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class PDFViewerDplProcessingSettings : JsonObject
    {
        /// <summary>
        /// The children must stay non-null, because Serialize calls ToJson on each of them without
        /// a null check.
        /// </summary>
        public PDFViewerDplProcessingSettings()
        {
            Read = new PDFViewerDplProcessingReadSettings();
            Upload = new PDFViewerDplProcessingUploadSettings();
            Download = new PDFViewerDplProcessingDownloadSettings();
        }

        public PDFViewerDplProcessingReadSettings Read
        {
            get;
            set;
        }

        public PDFViewerDplProcessingUploadSettings Upload
        {
            get;
            set;
        }

        public PDFViewerDplProcessingDownloadSettings Download
        {
            get;
            set;
        }

        public bool? LoadOnDemand
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var read = Read.ToJson();

            if (read.Any())
            {
                json["read"] = read;
            }

            var upload = Upload.ToJson();

            if (upload.Any())
            {
                json["upload"] = upload;
            }

            var download = Download.ToJson();

            if (download.Any())
            {
                json["download"] = download;
            }

            // LoadOnDemand is written whenever it is set, so false is sent explicitly while null
            // omits the key.
            if (LoadOnDemand.HasValue)
            {
                json["loadOnDemand"] = LoadOnDemand;
            }
        }
    }
}
