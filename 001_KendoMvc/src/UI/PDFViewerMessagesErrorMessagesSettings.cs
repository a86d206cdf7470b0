/*
 * Holds the PDF viewer's error message texts for an unsupported file, a parse error, a file that
 * is not found and a blocked popup. Serialize writes each text into the JSON dictionary under
 * "notSupported", "parseError", "notFound" or "popupBlocked" only when HasValue() accepts it.
 * Unset messages are omitted, and an object with none set yields an empty dictionary.
 */
using Kendo.Mvc.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    public class PDFViewerMessagesErrorMessagesSettings : JsonObject
    {
        public PDFViewerMessagesErrorMessagesSettings()
        {
        }

        public string NotSupported
        {
            get;
            set;
        }

        public string ParseError
        {
            get;
            set;
        }

        public string NotFound
        {
            get;
            set;
        }

        public string PopupBlocked
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (NotSupported.HasValue())
            {
                json["notSupported"] = NotSupported;
            }

            if (ParseError.HasValue())
            {
                json["parseError"] = ParseError;
            }

            if (NotFound.HasValue())
            {
                json["notFound"] = NotFound;
            }

            if (PopupBlocked.HasValue())
            {
                json["popupBlocked"] = PopupBlocked;
            }
        }
    }
}
