/*
 * Carries the upload URL and the save field name for server-side document processing. Each value
 * is written to the JSON dictionary under "url" or "saveField" only when HasValue() accepts it.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    public class PDFViewerDplProcessingUploadSettings : JsonObject
    {
        public PDFViewerDplProcessingUploadSettings()
        {
        }

        public string Url
        {
            get;
            set;
        }

        public string SaveField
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

            if (SaveField.HasValue())
            {
                json["saveField"] = SaveField;
            }
        }
    }
}
