/*
 * Carries the download URL for server-side document processing and adds it to the JSON dictionary
 * under "url" only when HasValue() accepts it, so with no URL the object serializes to an empty
 * dictionary.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    public class PDFViewerDplProcessingDownloadSettings : JsonObject
    {
        public PDFViewerDplProcessingDownloadSettings()
        {
        }

        public string Url
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Url.HasValue())
            {
                json["url"] = Url;
            }
        }
    }
}
