namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="PdfSettings" /> class.
    /// </summary>
    public abstract class PdfSettingsBuilder<TBuilder> where TBuilder : PdfSettingsBuilder<TBuilder>
    {
        /// <summary>
        /// TBuilder is the concrete subclass, so each method casts this to TBuilder and chaining
        /// keeps the subclass type. The cast throws InvalidCastException if a subclass names a
        /// different TBuilder.
        /// </summary>
        private readonly PdfSettings pdf;

        /// <summary>
        /// Initializes a new instance of the <see cref="PdfSettingsBuilder"/> class.
        /// </summary>
        /// <param name="pdf">The PDF.</param>
        public PdfSettingsBuilder(PdfSettings pdf)
        {
            this.pdf = pdf;
        }

        /// <summary>
        /// The output paper size in points (1/72 inch), when no value is passed will export the paper size according to the PDF document's CSS Page size definition.
        /// </summary>
        /// <param name="paperSize">Supported paper sizes: A0-A6, B0-B6, JIS-B0 - JIS-B6, C0 - C6, C7, C7/6, DL, Executive, Folio, Ledger, Legal, Letter, Tabloid, Statement and Half Letter.</param>
        public TBuilder PaperSize(string paperSize)
        {
            // PaperSize holds either a size name or a two-element array, depending on the
            // overload. Each call replaces the previous value.
            this.pdf.PaperSize = paperSize;
            return (TBuilder)this;
        }

        /// <summary>
        /// The output paper size in points (1/72 inch), when no value is passed will export the paper size according to the PDF document's CSS Page size definition.
        /// </summary>
        /// <param name="width">The width in points (1/72 inch) e.g. 24.5.</param>
        /// <param name="height">The height in points (1/72 inch) e.g. 24.5.</param>
        public TBuilder PaperSize(double width, double height)
        {
            // Stored as a double array of width then height. For example, 612 and 792 points give
            // 8.5 by 11 inches at 72 points per inch.
            this.pdf.PaperSize = new[] { width, height };
            return (TBuilder)this;
        }

        /// <summary>
        /// The output paper size in points (1/72 inch), when no value is passed will export the paper size according to the PDF document's CSS Page size definition.
        /// </summary>
        /// <param name="width">The width with measurements (pt, cm, mm, or in) e.g. "24.5cm".</param>
        /// <param name="height">The height with measurements (pt, cm, mm, or in) e.g. "24.5cm".</param>
        public TBuilder PaperSize(string width, string height)
        {
            // Stored as a string array with the units left unparsed, for example "21cm" and
            // "29.7cm".
            this.pdf.PaperSize = new[] { width, height };
            return (TBuilder)this;
        }

        /// <summary>
        /// The output margins in points (1/72 inch), when no value is passed will export the margins according to the PDF document's CSS Page margin definition.
        /// </summary>
        /// <param name="top">The top margin in points (1/72 inch) e.g. 24.5.</param>
        /// <param name="right">The right margin in points (1/72 inch) e.g. 24.5.</param>
        /// <param name="bottom">The bottom margin in points (1/72 inch) e.g. 24.5.</param>
        /// <param name="left">The left margin in points (1/72 inch) e.g. 24.5.</param>
        public TBuilder Margin(double top, double right, double bottom, double left)
        {
            // Keys are the lower-case side names top, right, bottom and left. Each call builds a
            // new dictionary that replaces any earlier margin. For example, 36 points on every
            // side is half an inch.
            this.pdf.Margin = new System.Collections.Generic.Dictionary<string, dynamic>
            {
                { "top", top },
                { "right", right },
                { "bottom", bottom },
                { "left", left }
            };
            return (TBuilder)this;
        }

        /// <summary>
        /// The output margins in points (1/72 inch), when no value is passed will export the margins according to the PDF document's CSS Page margin definition.
        /// </summary>
        /// <param name="top">The top margin with measurements (pt, cm, mm, or in) e.g. "24.5cm".</param>
        /// <param name="right">The right margin with measurements (pt, cm, mm, or in) e.g. "24.5cm".</param>
        /// <param name="bottom">The bottom margin with measurements (pt, cm, mm, or in) e.g. "24.5cm".</param>
        /// <param name="left">The left margin with measurements (pt, cm, mm, or in) e.g. "24.5cm".</param>
        public TBuilder Margin(string top, string right, string bottom, string left)
        {
            // Same keys as the numeric overload, but the values are unit strings stored unparsed.
            this.pdf.Margin = new System.Collections.Generic.Dictionary<string, dynamic>
            {
                { "top", top },
                { "right", right },
                { "bottom", bottom },
                { "left", left }
            };
            return (TBuilder)this;
        }

        /// <summary>
        /// Set this to a valid CSS selector or array of CSS selectors and the selected elements will be placed on a new page.
        /// The resulting break might be either before or after the element, depending on the presence of page-break-after:always/page-break-after:always in CSS.
        /// </summary>
        /// <param name="selector">The CSS selector.</param>
        public TBuilder ForcePageBreak(string selector)
        {
            // Takes a single selector string, which replaces any earlier value.
            this.pdf.ForcePageBreak = selector;
            return (TBuilder)this;
        }
    }
}
