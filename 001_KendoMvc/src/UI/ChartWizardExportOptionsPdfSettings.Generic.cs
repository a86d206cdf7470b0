#nullable enable
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;

    using Microsoft.Extensions.DependencyInjection;


    /// <summary>
    /// PDF export options. Value types are sent when not null, strings when HasValue() is true, and
    /// Margin only when at least one side is set.
    /// </summary>
    public class ChartWizardExportOptionsPdfSettings<T> where T : class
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
        /// If set to true the PDF file will trigger the print dialog when loaded.
        /// </summary>
        public bool? AutoPrint { get; set; }

        /// <summary>
        /// The value of the PDF Metadata Creator property.
        /// </summary>
        public string? Creator { get; set; }

        /// <summary>
        /// The value of the PDF Metadata Creation Date property.
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// The image DPI used when set keepPNG to false.
        /// </summary>
        public double? ImgDPI { get; set; }

        /// <summary>
        /// The value of the JPEG quality used when keepPNG is false.
        /// </summary>
        public double? JpegQuality { get; set; }

        /// <summary>
        /// If set to true the PDF images will be kept in PNG format.
        /// </summary>
        public bool? KeepPNG { get; set; }

        /// <summary>
        /// The value of the PDF Metadata Keywords property.
        /// </summary>
        public string? Keywords { get; set; }

        /// <summary>
        /// If set to true the PDF page orientation will be landscape.
        /// </summary>
        public bool? Landscape { get; set; }

        /// <summary>
        /// The page margin of the PDF document.
        /// </summary>
        public ChartWizardExportOptionsPdfMarginSettings<T> Margin { get; } = new ChartWizardExportOptionsPdfMarginSettings<T>();

        /// <summary>
        /// The PDF page format. See: http://www.prepressure.com/library/paper-size.
        /// </summary>
        public string? PaperSize { get; set; }

        /// <summary>
        /// The value of the PDF Metadata Subject property.
        /// </summary>
        public string? Subject { get; set; }

        /// <summary>
        /// The value of the PDF Metadata Title property.
        /// </summary>
        public string? Title { get; set; }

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

           // A false AutoPrint is still sent, because HasValue tests for null, not for true. The
           // same holds for KeepPNG and Landscape.
           if(AutoPrint.HasValue)
            {
                result["autoPrint"] = AutoPrint;
            }
            if(Creator?.HasValue() == true)
            {
                result["creator"] = Creator;
            }
            // Date is stored as a boxed DateTime. How it reaches the browser depends on the
            // serializer that turns this dictionary into JSON.
            if(Date.HasValue)
            {
                result["date"] = Date;
            }
            // ImgDPI and JpegQuality are passed through as given, without range checks.
            if(ImgDPI.HasValue)
            {
                result["imgDPI"] = ImgDPI;
            }
            if(JpegQuality.HasValue)
            {
                result["jpegQuality"] = JpegQuality;
            }
            if(KeepPNG.HasValue)
            {
                result["keepPNG"] = KeepPNG;
            }
            if(Keywords?.HasValue() == true)
            {
                result["keywords"] = Keywords;
            }
            if(Landscape.HasValue)
            {
                result["landscape"] = Landscape;
            }
            // Margin is created with this object and is never null. An all-null margin gives no
            // "margin" key, while Top = 20 alone gives "margin": {"top": 20}.
            var resultMargin = Margin.Serialize();
            if (resultMargin.Any())
            {
                result["margin"] = resultMargin;
            }
            if(PaperSize?.HasValue() == true)
            {
                result["paperSize"] = PaperSize;
            }
            if(Subject?.HasValue() == true)
            {
                result["subject"] = Subject;
            }
            if(Title?.HasValue() == true)
            {
                result["title"] = Title;
            }

            return result;
        }
    }
}
