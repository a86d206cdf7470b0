/*
 * Holds the texts of the zoom tool in the PDF viewer's toolbar and writes each text under its
 * client key. Serialize adds a text only when it has a value, so with nothing set the JSON stays
 * empty and the client keeps its default texts.
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the zoom tool of the viewer's toolbar; only the texts that are set are written.
    /// </summary>
    public class PDFViewerMessagesToolbarZoomSettings : JsonObject
    {
        public string ZoomOut { get; set; }

        public string ZoomIn { get; set; }

        public string ActualWidth { get; set; }

        public string AutoWidth { get; set; }

        public string FitToWidth { get; set; }

        public string FitToPage { get; set; }

        /// <summary>
        /// Fills the dictionary it is given rather than returning one; with no text set it adds
        /// nothing.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each key is written only when its text has a value, so an unset text leaves the
            // client default in place.
            if (ZoomOut.HasValue())
            {
                json["zoomOut"] = ZoomOut;
            }

            if (ZoomIn.HasValue())
            {
                json["zoomIn"] = ZoomIn;
            }

            if (ActualWidth.HasValue())
            {
                json["actualWidth"] = ActualWidth;
            }

            if (AutoWidth.HasValue())
            {
                json["autoWidth"] = AutoWidth;
            }

            if (FitToWidth.HasValue())
            {
                json["fitToWidth"] = FitToWidth;
            }

            if (FitToPage.HasValue())
            {
                json["fitToPage"] = FitToPage;
            }
        }
    }
}
