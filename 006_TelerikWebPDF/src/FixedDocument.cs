using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders;
using Telerik.Windows.Documents.Fixed.Model;
using System.IO;
using Newtonsoft.Json;

namespace Telerik.Web.PDF
{
    /// <summary>
    /// Wraps the library document; kept so pages can be rendered later and the file exported.
    /// </summary>
    public class FixedDocument
    {
        /// <summary>
        /// Gets or set the pages of PDF document.
        /// </summary>
        [JsonProperty("pages")]
        private List<FixedPage> Pages { get; set; }

        /// <summary>
        /// Gets or set informations about the PDF document - author, title and description.
        /// </summary>
        [JsonProperty("info")]
        private FixedDocumentInfo Info { get; set; }

        /// <summary>
        /// Kept alive after loading; lazy page rendering and Download both read it.
        /// </summary>
        private RadFixedDocument _dplDocument { get; set; }

        public FixedDocument()
        {
            Pages = new List<FixedPage>();
        }

        /// <summary>
        /// Reads a PDF document.
        /// </summary>
        /// <param name="path">Placeholder for the path to the PDF document.</param>
        /// <returns>A reference to the read PDF document.</returns>
        public static FixedDocument Load(string path)
        {
            return Load(path, false);
        }

        /// <summary>
        /// Reads a PDF document.
        /// </summary>
        /// <param name="file">Placeholder for the PDF document.</param>
        /// <returns>A reference to the read PDF file</returns>
        public static FixedDocument Load(byte[] file)
        {
            return Load(file, false);
        }

        /// <summary>
        /// Read a PDF document.
        /// </summary>
        /// <param name="file">Placeholder for a PDF document</param>
        /// <returns>A reference to the read PDF document.</returns>
        public static FixedDocument Load(Stream file)
        {
            return Load(file, false);
        }


        /// <summary>
        /// Reads a PDF document.
        /// </summary>
        /// <param name="file">Placeholder for the PDF document.</param>
        /// <param name="lazyLoad">Specifies if the document should be loaded with or without pages content</param>
        /// <returns>A reference to the read PDF file</returns>
        public static FixedDocument Load(byte[] file, bool lazyLoad)
        {
            var formatProvider = new PdfFormatProvider();
            // On-demand reading parses page content only when it is used, which lazy loading
            // relies on.
            formatProvider.ImportSettings.ReadingMode = lazyLoad ? ReadingMode.OnDemand : ReadingMode.AllAtOnce;
            var doc = formatProvider.Import(file);

            if (lazyLoad)
            {
                // Only page sizes are filled in; content comes later through GetPage.
                return GenerateEmptyDocument(doc);
            }

            return FixedDocument.FromDocument(doc);
        }

        /// <summary>
        /// Read a PDF document.
        /// </summary>
        /// <param name="file">Placeholder for a PDF document</param>
        /// <param name="lazyLoad">Specifies if the document should be loaded with or without pages content</param>
        /// <returns>A reference to the read PDF document.</returns>
        public static FixedDocument Load(Stream file, bool lazyLoad)
        {
            var formatProvider = new PdfFormatProvider();
            formatProvider.ImportSettings.ReadingMode = lazyLoad ? ReadingMode.OnDemand : ReadingMode.AllAtOnce;
            var doc = formatProvider.Import(file);

            if (lazyLoad)
            {
                return GenerateEmptyDocument(doc);
            }

            return FixedDocument.FromDocument(doc);
        }

        /// <summary>
        /// Reads a PDF document.
        /// </summary>
        /// <param name="path">Placeholder for the path to the PDF document.</param>
        /// <param name="lazyLoad">Specifies if the document should be loaded with or without pages content</param>
        /// <returns>A reference to the read PDF document.</returns>
        public static FixedDocument Load(string path, bool lazyLoad)
        {
            var formatProvider = new PdfFormatProvider();
            formatProvider.ImportSettings.ReadingMode = lazyLoad ? ReadingMode.OnDemand : ReadingMode.AllAtOnce;
            // The whole file is read into memory before import.
            var doc = formatProvider.Import(System.IO.File.ReadAllBytes(path));

            if (lazyLoad)
            {
                return GenerateEmptyDocument(doc);
            }

            return FixedDocument.FromDocument(doc);
        }

        /// <summary>
        /// Converts the library document model to our own document model.
        /// </summary>
        /// <param name="document">A source document that should be converted.</param>
        /// <returns>A converted PDF document.</returns>
        public static FixedDocument FromDocument(RadFixedDocument document)
        {
            var result = new FixedDocument();
            result._dplDocument = document;
            result.Info = new FixedDocumentInfo(document.DocumentInfo.Author, document.DocumentInfo.Title, document.DocumentInfo.Description);

            foreach (var page in document.Pages)
            {
                // Every page is rendered now, so load time grows with page count.
                result.Pages.Add(FixedPage.FromPage(page));
            }

            return result;
        }

        /// <summary>
        /// Converts the library document model to our own document model loading only its pages sizes.
        /// </summary>
        /// <param name="document">A source document that should be converted.</param>
        /// <returns>An empty PDF document with pages with specified size.</returns>
        public static FixedDocument GenerateEmptyDocument(RadFixedDocument document)
        {
            var result = new FixedDocument();
            result._dplDocument = document;
            result.Info = new FixedDocumentInfo(document.DocumentInfo.Author, document.DocumentInfo.Title, document.DocumentInfo.Description);

            foreach (var page in document.Pages)
            {
                // Placeholder pages carry size only and serialize with an empty geometry list.
                result.Pages.Add(new FixedPage(page.Size.Width, page.Size.Height));
            }

            return result;
        }

        /// <summary>
        /// Converts a specific page into JSON.
        /// </summary>
        /// <param name="number">A page number.</param>
        /// <returns>A JSON string of the specified page.</returns>
        public string GetPage(int number)
        {
            FixedPage page;
            // Numbers are 1-based; 0 or more than the page count throws. The page is held in cache
            // while rendering.
            using (_dplDocument.CacheManager.BeginUsingPage(_dplDocument.Pages[number - 1]))
            {
                page = FixedPage.FromPage(_dplDocument.Pages[number - 1]);

            }

            // Serialization runs after the cache scope ends, since the converted page no longer
            // needs the library page.
            return page.ToJson();
        }

        /// <summary>
        /// Converts the PDF document into JSON string.
        /// </summary>
        /// <returns> The PDF document converted in JSON.</returns>
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this.SerializeSettings());
        }

        /// <summary>
        /// Writes the PDF document to a stream.
        /// </summary>
        /// <param name="output">Stream to write to.</param>
        public void Download(Stream output)
        {
            (new PdfFormatProvider()).Export(_dplDocument, output);
        }

        /// <summary>
        /// Converts a JSON string to a PDF document.
        /// </summary>
        /// <param name="json">The JSON which should be converted to PDF document.</param>
        /// <returns>The converted PDF document from JSON string.</returns>
        public static FixedDocument FromJson(string json)
        {
            return JsonConvert.DeserializeObject<FixedDocument>(json);
        }

        /// <summary>
        /// Converts the document to dictionary.
        /// </summary>
        /// <returns>A dictionary containing the document.</returns>
        public Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            result["total"] = this.Pages.Count;
            // Pages serialize lazily through Select, so content is built while the JSON is
            // written.
            result["pages"] = this.Pages.Select(page => page.SerializeSettings());
            result["info"] = this.Info.SerializeSettings();

            return result;
        }
    }
}
