namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="PivotGridV2PdfSettings"/> class.
    /// </summary>
    public class PivotGridV2PdfSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PivotGridV2PdfSettingsBuilder<T>" /> class.
        /// </summary>
        /// <param name="container">The PDF settings.</param>
        public PivotGridV2PdfSettingsBuilder(PivotGridV2PdfSettings<T> container)
        {
            // Every setter writes into this PDF settings object. The builder holds nothing else.
            this.Container = container;
        }
        
        protected PivotGridV2PdfSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The author of the PDF document.
        /// </summary>
        /// <param name="value">The default value is an empty string.</param>
        public PivotGridV2PdfSettingsBuilder<T> Author(string value)
        {
            this.Container.Author = value;
            return this;
        }

        /// <summary>
        /// Indicates whether to open the print dialog automatically when the document is opened.
        /// </summary>
        /// <param name="value">The default value is false.</param>
        public PivotGridV2PdfSettingsBuilder<T> AutoPrint(bool value)
        {
            // The bool overloads store the value as given. Each parameterless overload is
            // shorthand for passing true.
            this.Container.AutoPrint = value;
            return this;
        }

        /// <summary>
        /// Indicates whether to open the print dialog automatically when the document is opened.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder<T> AutoPrint()
        {
            this.Container.AutoPrint = true;
            return this;
        }

        /// <summary>
        /// Indicates whether to keep the links as links in the resultant PDF file.
        /// </summary>
        /// <param name="value">The default value is false.</param>
        public PivotGridV2PdfSettingsBuilder<T> AvoidLinks(bool value)
        {
            this.Container.AvoidLinks = value;
            return this;
        }

        /// <summary>
        /// Indicates whether to keep the links as links in the resultant PDF file.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder<T> AvoidLinks()
        {
            this.Container.AvoidLinks = true;
            return this;
        }

        /// <summary>
        /// The creation application of the PDF document.
        /// </summary>
        /// <param name="value">The default value is an empty string.</param>
        public PivotGridV2PdfSettingsBuilder<T> Creator(string value)
        {
            this.Container.Creator = value;
            return this;
        }

        /// <summary>
        /// The creation date of the PDF document.
        /// </summary>
        /// <param name="value">The default value is the current date.</param>
        public PivotGridV2PdfSettingsBuilder<T> Date(System.DateTime value)
        {
            // The DateTime is stored as given, including its Kind. No conversion happens here.
            this.Container.Date = value;
            return this;
        }

        /// <summary>
        /// The name of the file which will be created on the users PC. The extension ".pdf" is optional and will be added if not specified already.
        /// </summary>
        /// <param name="value">The default value is Export.pdf.</param>
        public PivotGridV2PdfSettingsBuilder<T> FileName(string value)
        {
            // The name is stored as given. Adding the extension is left to the export, so "Report"
            // and "Report.pdf" are both accepted here.
            this.Container.FileName = value;
            return this;
        }

        /// <summary>
        /// Indicates whether the export should be realized through a server-side service even when exporting in a supported browser.
        /// </summary>
        /// <param name="value">The default value is false.</param>
        public PivotGridV2PdfSettingsBuilder<T> ForceProxy(bool value)
        {
            this.Container.ForceProxy = value;
            return this;
        }

        /// <summary>
        /// Indicates whether the export should be realized through a server-side service even when exporting in a supported browser.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder<T> ForceProxy()
        {
            this.Container.ForceProxy = true;
            return this;
        }

        /// <summary>
        /// The quality of the exported JPEG images.
        /// </summary>
        /// <param name="value">The default value is 0.8 for the PDF or 0.9 for the image. The acceptable value range is 0.0 - 1.0.</param>
        public PivotGridV2PdfSettingsBuilder<T> JpegQuality(double value)
        {
            // Stored without clamping, so a value outside 0.0 to 1.0 reaches the settings
            // unchanged.
            this.Container.JpegQuality = value;
            return this;
        }

        /// <summary>
        /// Indicates whether images should be compressed with PNG, instead of using JPEG compression.
        /// </summary>
        /// <param name="value">The default value is false.</param>
        public PivotGridV2PdfSettingsBuilder<T> KeepPNG(bool value)
        {
            this.Container.KeepPNG = value;
            return this;
        }

        /// <summary>
        /// Indicates whether images should be compressed with PNG, instead of using JPEG compression.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder<T> KeepPNG()
        {
            this.Container.KeepPNG = true;
            return this;
        }

        /// <summary>
        /// The keywords for the PDF document.
        /// </summary>
        /// <param name="value">The default value is an empty string.</param>
        public PivotGridV2PdfSettingsBuilder<T> Keywords(string value)
        {
            this.Container.Keywords = value;
            return this;
        }

        /// <summary>
        /// The paper orientation. When true the orientation is landscape, and when false - portrait.
        /// </summary>
        /// <param name="value">The default value is false for PDF documents and true for PDF canvases.</param>
        public PivotGridV2PdfSettingsBuilder<T> Landscape(bool value)
        {
            // Only the stored value is set here. The default differs between PDF documents and
            // canvases, as described above.
            this.Container.Landscape = value;
            return this;
        }

        /// <summary>
        /// The paper orientation. When true the orientation is landscape, and when false - portrait.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder<T> Landscape()
        {
            this.Container.Landscape = true;
            return this;
        }

        /// <summary>
        /// Specifies the page margins of the PDF export in points.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder<T> Margin(System.Action<PivotGridV2PdfMarginSettingsBuilder<T>> configurator)
        {
            // The owning PivotGridV2 reference is copied onto the margin settings before the
            // configurator runs, so they carry the same component while being configured.
            this.Container.Margin.PivotGridV2 = this.Container.PivotGridV2;
            configurator(new PivotGridV2PdfMarginSettingsBuilder<T>(Container.Margin));
            return this;
        }

        /// <summary>
        /// The size of the PDF pages.
        /// </summary>
        /// <param name="value">
        /// String value supporting the following values: A3, A4, A5, B4, B5. For an arbitrary size, supply a value in the form [ width, height ] or specify it as "auto".
        /// You can also set CSS Page size and the output size will be picked from there.
        /// The default is A4, but since today's browsers can guess the page size from the content, the pivot grid will use
        /// auto when no explicit setting is given.
        /// </param>
        public PivotGridV2PdfSettingsBuilder<T> PaperSize(string value)
        {
            // Stored as given, for example "A4" or "auto". Nothing checks it against the listed
            // names.
            this.Container.PaperSize = value;
            return this;
        }

        /// <summary>
        /// The URL of the proxy which will be used to create the PDF file.
        /// </summary>
        /// <param name="value">The proxy URL.</param>
        public PivotGridV2PdfSettingsBuilder<T> ProxyURL(string value)
        {
            // Only stored here. ForceProxy decides whether the proxy is used even in browsers that
            // can export without it.
            this.Container.ProxyURL = value;
            return this;
        }

        /// <summary>
        /// The target where the proxy response will be displayed.
        /// </summary>
        /// <param name="value">The default value is target="_self".</param>
        public PivotGridV2PdfSettingsBuilder<T> ProxyTarget(string value)
        {
            // Stored as given, for example "_blank". Left unset, the documented default of _self
            // applies.
            this.Container.ProxyTarget = value;
            return this;
        }

        /// <summary>
        /// The subject/description of the PDF document.
        /// </summary>
        /// <param name="value">The default value is an empty string.</param>
        public PivotGridV2PdfSettingsBuilder<T> Subject(string value)
        {
            // Subject, Title, Author, Keywords and Creator are independent strings, and each is
            // stored exactly as passed.
            this.Container.Subject = value;
            return this;
        }

        /// <summary>
        /// The title of the PDF document.
        /// </summary>
        /// <param name="value">The default value is an empty string.</param>
        public PivotGridV2PdfSettingsBuilder<T> Title(string value)
        {
            this.Container.Title = value;
            return this;
        }
    }
}
