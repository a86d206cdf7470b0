#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// Export options of the ChartWizard: a file name plus nested PDF and image settings.
    /// </summary>
    public class ChartWizardExportOptionsSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        public Dictionary<string, object?> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Defines the file name of the exported image.
        /// </summary>
        public string? FileName { get; set; }

        /// <summary>
        /// Gets Configuration settings that pertain to the PDF exporting.
        /// </summary>
        public ChartWizardExportOptionsPdfSettings<T> Pdf { get; } = new ChartWizardExportOptionsPdfSettings<T>();

        /// <summary>
        /// Gets Configuration settings that pertain to the image exporting.
        /// </summary>
        public ChartWizardExportOptionsImageSettings<T> Image { get; } = new ChartWizardExportOptionsImageSettings<T>();

        /// <summary>
        /// Gets the parent ChartWizard instance.
        /// </summary>
        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The generated JSON</returns>
        protected virtual Dictionary<string, object?> SerializeSettings()
        {
            var result = new Dictionary<string, object?>();

           if(FileName?.HasValue() == true)
            {
                result["fileName"] = FileName;
            }
            // Pdf and Image have no setter and always exist, so both are serialized every time.
            // Each is nested only when it produced at least one key, which keeps empty "pdf" and
            // "image" objects out of the output.
            var resultPdf = Pdf.Serialize();
            if (resultPdf.Any())
            {
                result["pdf"] = resultPdf;
            }
            var resultImage = Image.Serialize();
            if (resultImage.Any())
            {
                result["image"] = resultImage;
            }

            return result;
        }
    }
}
