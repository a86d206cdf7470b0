// Stand-in for the fixed document model (document, pages, document info, page cache) of the PDF
// document-processing library that part 006 uses; that library is not served here. The parsing
// is handed to PdfPig.
using System;
using System.Collections.Generic;
using System.Linq;
using FixedDocuments.PdfReading;
using Telerik.Documents.Primitives;
using Telerik.Windows.Documents.Fixed.FormatProviders;
using UglyToad.PdfPig;

namespace Telerik.Windows.Documents.Fixed.Model
{
    public class RadFixedDocument
    {
        internal RadFixedDocument(byte[] source, ReadingMode readingMode)
        {
            Source = source;
            var pdf = PdfDocument.Open(source, new ParsingOptions { UseLenientParsing = true, SkipMissingFonts = true });
            pdf.AddPageFactory<Size, PageSizeFactory>();
            pdf.AddPageFactory<PageContent, ContentPageFactory>();
            var info = pdf.Information;
            DocumentInfo = new DocumentInfo { Author = info.Author, Title = info.Title, Description = info.Subject };
            Pages = Enumerable.Range(1, pdf.NumberOfPages).Select(n => new RadFixedPage(pdf, n, pdf.GetPage<Size>(n))).ToList();
            CacheManager = new CacheManager(readingMode == ReadingMode.OnDemand);
            if (readingMode == ReadingMode.AllAtOnce)
            {
                foreach (var page in Pages)
                {
                    page.LoadContent();
                }
            }
        }

        /// <summary>
        /// The bytes the document was imported from; export writes them back.
        /// </summary>
        internal byte[] Source { get; }

        public DocumentInfo DocumentInfo { get; }

        public IReadOnlyList<RadFixedPage> Pages { get; }

        public CacheManager CacheManager { get; }
    }

    public class DocumentInfo
    {
        public string Author { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The document's subject.
        /// </summary>
        public string Description { get; set; }
    }

    public class RadFixedPage
    {
        private readonly PdfDocument pdf;
        private readonly int number;

        internal RadFixedPage(PdfDocument pdf, int number, Size size)
        {
            this.pdf = pdf;
            this.number = number;
            Size = size;
        }

        /// <summary>
        /// The visible (crop box) size in points, turned with the page's rotation.
        /// </summary>
        public Size Size { get; }

        /// <summary>
        /// The page's content in drawing order; null until it is read.
        /// </summary>
        internal PageContent Content { get; private set; }

        internal PageContent LoadContent()
        {
            return Content ??= pdf.GetPage<PageContent>(number);
        }

        internal void UnloadContent()
        {
            Content = null;
        }
    }

    /// <summary>
    /// Keeps a page's content read while it is in use; when the document reads pages on demand,
    /// the content is let go again at the end of the use.
    /// </summary>
    public class CacheManager
    {
        private readonly bool onDemand;

        internal CacheManager(bool onDemand)
        {
            this.onDemand = onDemand;
        }

        public IDisposable BeginUsingPage(RadFixedPage page)
        {
            bool wasLoaded = page.Content != null;
            page.LoadContent();
            return new Telerik.Windows.Documents.Utilities.DisposableObject(() =>
            {
                if (onDemand && !wasLoaded)
                {
                    page.UnloadContent();
                }
            });
        }
    }
}
