namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="PivotGridV2PdfMarginSettings"/> class.
    /// </summary>
    public class PivotGridV2PdfMarginSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PivotGridV2PdfMarginSettingsBuilder<T>" /> class.
        /// </summary>
        /// <param name="container">The margin settings.</param>
        public PivotGridV2PdfMarginSettingsBuilder(PivotGridV2PdfMarginSettings<T> container)
        {
            // Each side setter writes into this margin settings object.
            this.Container = container;
        }
        
        protected PivotGridV2PdfMarginSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The height of the bottom page margin.
        /// </summary>
        /// <param name="value">The height</param>
        public PivotGridV2PdfMarginSettingsBuilder<T> Bottom(double value)
        {
            // Sides are set one at a time. A side never set keeps whatever the settings object
            // already holds.
            this.Container.Bottom = value;
            return this;
        }

        /// <summary>
        /// The width of the left page margin.
        /// </summary>
        /// <param name="value">The width</param>
        public PivotGridV2PdfMarginSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;
            return this;
        }

        /// <summary>
        /// The width of the right page margin.
        /// </summary>
        /// <param name="value">The width</param>
        public PivotGridV2PdfMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;
            return this;
        }

        /// <summary>
        /// The height of the first page margin.
        /// </summary>
        /// <param name="value">The height</param>
        public PivotGridV2PdfMarginSettingsBuilder<T> Top(double value)
        {
            // Values are in points, 72 to the inch, as the PDF settings Margin summary says. For
            // example, 36 is half an inch.
            this.Container.Top = value;
            return this;
        }
    }
}
