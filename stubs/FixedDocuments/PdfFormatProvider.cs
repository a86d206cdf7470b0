// Stand-in for the PDF format provider (import settings, import, export) of the PDF
// document-processing library that part 006 uses; that library is not served here.
using System.IO;
using Telerik.Windows.Documents.Fixed.Model;

namespace Telerik.Windows.Documents.Fixed.FormatProviders
{
    public enum ReadingMode
    {
        /// <summary>Every page's content is read during import.</summary>
        AllAtOnce,

        /// <summary>A page's content is read when the page is used.</summary>
        OnDemand,
    }
}

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Pdf
{
    public class PdfImportSettings
    {
        public ReadingMode ReadingMode { get; set; }
    }

    public class PdfFormatProvider
    {
        public PdfImportSettings ImportSettings { get; } = new PdfImportSettings();

        public RadFixedDocument Import(byte[] input)
        {
            return new RadFixedDocument(input, ImportSettings.ReadingMode);
        }

        public RadFixedDocument Import(Stream input)
        {
            var buffer = new MemoryStream();
            input.CopyTo(buffer);
            return Import(buffer.ToArray());
        }

        /// <summary>
        /// Writes the document as it was imported.
        /// </summary>
        public void Export(RadFixedDocument document, Stream output)
        {
            output.Write(document.Source, 0, document.Source.Length);
        }
    }
}
