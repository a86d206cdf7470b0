/*
 * Forms the root of the PDF viewer's message texts: a default file name plus nested toolbar,
 * error-message and dialog groups that the constructor creates. Serialize writes the default file
 * name when HasValue() accepts it. It then turns each group into a dictionary with ToJson and
 * nests it under "toolbar", "errorMessages" or "dialogs" only when that dictionary is non-empty.
 * The output therefore holds just the texts that were set somewhere in the tree.
 */
using Kendo.Mvc.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    public class PDFViewerMessagesSettings : JsonObject
    {
        /// <summary>
        /// All three groups must stay non-null, because Serialize calls ToJson on each of them
        /// without checking.
        /// </summary>
        public PDFViewerMessagesSettings()
        {
            Toolbar = new PDFViewerMessagesToolbarSettings();
            ErrorMessages = new PDFViewerMessagesErrorMessagesSettings();
            Dialogs = new PDFViewerMessagesDialogsSettings();
        }

        public string DefaultFileName
        {
            get;
            set;
        }

        public PDFViewerMessagesToolbarSettings Toolbar
        {
            get;
            set;
        }

        public PDFViewerMessagesErrorMessagesSettings ErrorMessages
        {
            get;
            set;
        }

        public PDFViewerMessagesDialogsSettings Dialogs
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {

            if (DefaultFileName.HasValue())
            {
                json["defaultFileName"] = DefaultFileName;
            }

            var toolbarMessages = Toolbar.ToJson();

            if (toolbarMessages.Any())
            {
                json["toolbar"] = toolbarMessages;
            }

            var errorMessages = ErrorMessages.ToJson();

            if (errorMessages.Any())
            {
                json["errorMessages"] = errorMessages;
            }

            var dialogs = Dialogs.ToJson();

            if (dialogs.Any())
            {
                json["dialogs"] = dialogs;
            }
        }
    }
}
