/*
 * Holds the PDF viewer's toolbar texts: captions for the context menu, open, export-as, download,
 * print, the selection and pan toggles and search. It also holds nested pager and zoom groups,
 * which the constructor creates. Serialize writes each caption that HasValue() accepts under its
 * camel-case key and converts the two groups with ToJson, nesting each only when its dictionary is
 * non-empty. Keys are added in declaration order, so "pager" falls between "download" and "print".
 */
using Kendo.Mvc.Extensions;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    public class PDFViewerMessagesToolbarSettings : JsonObject
    {
        /// <summary>
        /// Pager and Zoom must stay non-null, because Serialize calls ToJson on both of them
        /// directly.
        /// </summary>
        public PDFViewerMessagesToolbarSettings()
        {
            Pager = new PDFViewerMessagesToolbarPagerSettings();
            Zoom = new PDFViewerMessagesToolbarZoomSettings();
        }

        public string ContextMenu
        {
            get;
            set;
        }

        public string Open
        {
            get;
            set;
        }

        public string ExportAs
        {
            get;
            set;
        }

        public string Download
        {
            get;
            set;
        }

        public PDFViewerMessagesToolbarPagerSettings Pager
        {
            get;
            set;
        }

        public string Print
        {
            get;
            set;
        }

        public string ToggleSelection
        {
            get;
            set;
        }

        public string TogglePan
        {
            get;
            set;
        }

        public string Search
        {
            get;
            set;
        }

        public PDFViewerMessagesToolbarZoomSettings Zoom
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (ContextMenu.HasValue())
            {
                json["contextMenu"] = ContextMenu;
            }

            if (Open.HasValue())
            {
                json["open"] = Open;
            }

            if (ExportAs.HasValue())
            {
                json["exportAs"] = ExportAs;
            }

            if (Download.HasValue())
            {
                json["download"] = Download;
            }    
            // The pager texts go out as one nested object. When none of them is set, the "pager"
            // key is not written at all.
            var pagerMessages = Pager.ToJson();

            if (pagerMessages.Any())
            {
                json["pager"] = pagerMessages;
            }

            if (Print.HasValue())
            {
                json["print"] = Print;
            }

            if (ToggleSelection.HasValue())
            {
                json["toggleSelection"] = ToggleSelection;
            }

            if (TogglePan.HasValue())
            {
                json["togglePan"] = TogglePan;
            }

            // Here "search" holds a plain caption string, unlike the dialog settings, where search
            // is a nested object of texts.
            if (Search.HasValue())
            {
                json["search"] = Search;
            }

            var zoomMessages = Zoom.ToJson();

            if (zoomMessages.Any())
            {
                json["zoom"] = zoomMessages;
            }
        }
    }
}
