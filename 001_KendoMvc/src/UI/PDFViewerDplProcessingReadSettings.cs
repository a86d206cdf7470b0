/*
 * Collects the read request options for server-side document processing: the URL, the page field
 * name, the request type and the data type. Serialize copies each string that HasValue() accepts
 * into the JSON dictionary under its camel-case key and skips the rest. An object with nothing set
 * therefore serializes to an empty dictionary, which the parent processing settings then leave
 * out.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Resources;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    public class PDFViewerDplProcessingReadSettings : JsonObject
    {
        public PDFViewerDplProcessingReadSettings()
        {
        }

        public string Url
        {
            get;
            set;
        }

        public string PageField
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }

        public string DataType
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

            if (PageField.HasValue())
            {
                json["pageField"] = PageField;
            }

            if (Type.HasValue())
            {
                json["type"] = Type;
            }

            if (DataType.HasValue())
            {
                json["dataType"] = DataType;
            }
        }
    }
}
