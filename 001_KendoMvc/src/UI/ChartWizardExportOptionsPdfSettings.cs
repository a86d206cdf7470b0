using System;
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// PDF export options. Margin is created in the constructor because Serialize calls ToJson on
    /// it without a null check.
    /// </summary>
    public class ChartWizardExportOptionsPdfSettings : JsonObject
    {
        public ChartWizardExportOptionsPdfSettings()
        {
            Margin = new ChartWizardExportOptionsPdfMarginSettings();
        }

        /// <summary>
        /// //// If set to true (default), the print dialog will be automatically shown when the PDF is loaded in the viewer.
        /// </summary>
        public bool? AutoPrint { get; set; }

        /// <summary>
        /// //// The value of the /Creator PDF property.
        /// </summary>
        public string Creator { get; set; }

        /// <summary>
        /// //// A Date instance representing the /CreationDate and /ModDate PDF properties. Defaults to the current date.
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// //// Sets the document resolution when rasterizing elements that do not have a vector representation (e.g. images).
        /// </summary>
        public double? ImgDPI { get; set; }

        /// <summary>
        /// //// Sets the default image format when rasterizing elements that do not have a vector representation (e.g. images).
        /// </summary>
        public double? JpegQuality { get; set; }

        /// <summary>
        /// //// Sets a flag whether to always use a PNG format when rasterizing elements that do not have a vector representation (e.g. images), even if format is set to image/jpeg. This can be used to avoid uneven compression of the image when printed.
        /// </summary>
        public bool? KeepPNG { get; set; }

        /// <summary>
        /// //// The value of the /Keywords PDF property.
        /// </summary>
        public string Keywords { get; set; }

        /// <summary>
        /// //// If set to true, the page orientation will be set to landscape. By default the orientation is portrait.
        /// </summary>
        public bool? Landscape { get; set; }

        /// <summary>
        /// //// Margins of the PDF document.
        /// </summary>
        public ChartWizardExportOptionsPdfMarginSettings Margin { get; set; }

        /// <summary>
        /// //// The paper size of the PDF document. It accepts strings like "A4" or an array of two numbers representing the width and height in points (px).
        /// </summary>
        public string PaperSize { get; set; }

        /// <summary>
        /// //// The value of the /Subject PDF property.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// //// The value of the /Title PDF property.
        /// </summary>
        public string Title { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Booleans are nullable so that an explicit false, such as AutoPrint = false, is sent,
            // while unset values are omitted.
            if (AutoPrint.HasValue)
            {
                json["autoPrint"] = this.AutoPrint;
            }

            if (Creator.HasValue())
            {
                json["creator"] = this.Creator;
            }

            // Date is passed as a DateTime, and how it appears in JSON depends on the serializer
            // that consumes this dictionary.
            if (Date.HasValue)
            {
                json["date"] = this.Date;
            }

            if (ImgDPI.HasValue)
            {
                json["imgDPI"] = this.ImgDPI;
            }

            // Numeric options are written as given; no range is enforced here.
            if (JpegQuality.HasValue)
            {
                json["jpegQuality"] = this.JpegQuality;
            }

            if (KeepPNG.HasValue)
            {
                json["keepPNG"] = this.KeepPNG;
            }

            if (Keywords.HasValue())
            {
                json["keywords"] = this.Keywords;
            }

            if (Landscape.HasValue)
            {
                json["landscape"] = this.Landscape;
            }

            // Margin is included only when at least one side is set, so an untouched Margin adds
            // no empty "margin" object.
            var marginJson = this.Margin.ToJson();
            if (marginJson.Any())
            {
                json["margin"] = marginJson;
            }

            // PaperSize is a string here, so only named sizes can be sent; the two-number array
            // form described above cannot be expressed through this property.
            if (PaperSize.HasValue())
            {
                json["paperSize"] = this.PaperSize;
            }

            if (Subject.HasValue())
            {
                json["subject"] = this.Subject;
            }

            if (Title.HasValue())
            {
                json["title"] = this.Title;
            }
        }
    }
}
