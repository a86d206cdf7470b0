/*
 * Holds the PDF viewer's dialog texts: the OK, save and cancel captions plus two nested groups for
 * the export-as and search dialogs. The constructor creates both groups. Serialize writes the
 * nested groups through ToJson and the plain strings through HasValue(), adding each only when it
 * carries something.
 */
using Kendo.Mvc.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    public class PDFViewerMessagesDialogsSettings : JsonObject
    {
        /// <summary>
        /// Both nested groups must stay non-null, because Serialize calls ToJson on them directly.
        /// </summary>
        public PDFViewerMessagesDialogsSettings()
        {
            ExportAsDialog = new PDFViewerMessagesDialogsExportAsDialogSettings();
            Search = new PDFViewerMessagesDialogsSearchSettings();
        }

        public PDFViewerMessagesDialogsExportAsDialogSettings ExportAsDialog
        {
            get;
            set;
        }

        public string OkText
        {
            get;
            set;
        }

        public string Save
        {
            get;
            set;
        }

        public string Cancel
        {
            get;
            set;
        }

        public PDFViewerMessagesDialogsSearchSettings Search
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var exportAsDialogMessages = ExportAsDialog.ToJson();

            // A group whose dictionary is empty, such as an export dialog with no texts set, is
            // left out entirely instead of being sent as an empty object.
            if (exportAsDialogMessages.Any())
            {
                json["exportAsDialog"] = exportAsDialogMessages;
            }

            if (OkText.HasValue())
            {
                json["okText"] = OkText;
            }

            if (Save.HasValue())
            {
                json["save"] = Save;
            }

            if (Cancel.HasValue())
            {
                json["cancel"] = Cancel;
            }

            var searchMessages = Search.ToJson();

            if (searchMessages.Any())
            {
                json["search"] = searchMessages;
            }
        }
    }
}
