/*
 * Holds the texts for the export-as dialog: its title, its default file name and the PDF, PNG and
 * SVG format captions, plus a nested labels object. Serialize writes each string that HasValue()
 * accepts under its camel-case key, then serializes the labels through ToJson.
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
    public class PDFViewerMessagesDialogsExportAsDialogSettings : JsonObject
    {
        /// <summary>
        /// Labels is created up front and must stay non-null, because Serialize calls
        /// Labels.ToJson() without a null check.
        /// </summary>
        public PDFViewerMessagesDialogsExportAsDialogSettings()
        {
            Labels = new PDFViewerMessagesDialogsExportAsDialogLabelsSettings();
        }

        public string Title
        {
            get;
            set;
        }

        public string DefaultFileName
        {
            get;
            set;
        }

        public string Pdf
        {
            get;
            set;
        }
        public string Png
        {
            get;
            set;
        }
        public string Svg
        {
            get;
            set;
        }

        public PDFViewerMessagesDialogsExportAsDialogLabelsSettings Labels
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (DefaultFileName.HasValue())
            {
                json["defaultFileName"] = DefaultFileName;
            }

            if (Pdf.HasValue())
            {
                json["pdf"] = Pdf;
            }
            if (Png.HasValue())
            {
                json["png"] = Png;
            }

            if (Svg.HasValue())
            {
                json["svg"] = Svg;
            }

            var labels = Labels.ToJson();

            // An empty labels dictionary is dropped, so the "labels" key appears only when at
            // least one label text was set.
            if (labels.Any())
            {
                json["labels"] = labels;
            }
        }
    }
}
