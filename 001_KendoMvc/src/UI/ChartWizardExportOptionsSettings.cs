/*
 * Collects a chart wizard's export options: a file name plus nested PDF and image settings. Each
 * nested object is serialized through its own ToJson and placed under its key.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ChartWizardExportOptionsSettings : JsonObject
    {
        /// <summary>
        /// Pdf and Image must stay non-null, because Serialize calls ToJson on them without
        /// checking.
        /// </summary>
        public ChartWizardExportOptionsSettings()
        {
            Pdf = new ChartWizardExportOptionsPdfSettings();

            Image = new ChartWizardExportOptionsImageSettings();
        }

        /// <summary>
        /// /// The exported file name, without the extension. Defaults to chartExport
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// //// PDF export options.
        /// </summary>
        public ChartWizardExportOptionsPdfSettings Pdf { get; set; }

        /// <summary>
        /// //// options related to image exports.
        /// </summary>
        public ChartWizardExportOptionsImageSettings Image { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (FileName.HasValue())
            {
                json["fileName"] = this.FileName;
            }

            // A nested object that writes no keys is left out, so an untouched Pdf or Image adds
            // nothing to the output.
            var pdfJson = this.Pdf.ToJson();
            if (pdfJson.Any())
            {
                json["pdf"] = pdfJson;
            }

            var imageJson = this.Image.ToJson();
            if (imageJson.Any())
            {
                json["image"] = imageJson;
            }
        }
    }
}
