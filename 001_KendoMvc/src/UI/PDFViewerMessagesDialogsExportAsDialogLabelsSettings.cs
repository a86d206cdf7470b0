/*
 * Holds the label texts for the export-as dialog: the file name, save-as type and page labels.
 * Each is written into the JSON dictionary under "fileName", "saveAsType" or "page" only when
 * HasValue() accepts it. When no label is set, the enclosing dialog settings omit the whole labels
 * entry.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Resources;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    public class PDFViewerMessagesDialogsExportAsDialogLabelsSettings : JsonObject
    {
        public PDFViewerMessagesDialogsExportAsDialogLabelsSettings()
        {
        }

        public string FileName
        {
            get;
            set;
        }

        public string SaveAsType
        {
            get;
            set;
        }

        public string Page
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (FileName.HasValue())
            {
                json["fileName"] = FileName;
            }

            if (SaveAsType.HasValue())
            {
                json["saveAsType"] = SaveAsType;
            }

            if (Page.HasValue())
            {
                json["page"] = Page;
            }
        }
    }
}
