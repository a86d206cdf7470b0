namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the configuration API for the <see cref="PivotGridPdfMarginSettings"/> class.
    /// </summary>
    public class PivotGridPdfMarginSettingsBuilder<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PivotGridPdfMarginSettingsBuilder<T>" /> class.
        /// </summary>
        /// <param name="container">The margin settings.</param>
        public PivotGridPdfMarginSettingsBuilder(PivotGridPdfMarginSettings<T> container)
        {
            // Each side setter writes into this margin settings object.
            this.Container = container;
        }
        
        protected PivotGridPdfMarginSettings<T> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// The height of the bottom page margin.
        /// </summary>
        /// <param name="value">The height</param>
        public PivotGridPdfMarginSettingsBuilder<T> Bottom(double value)
        {
            // Sides are set independently. Any side left unset keeps its current value in the
            // settings object.
            this.Container.Bottom = value;
            return this;
        }

        /// <summary>
        /// The width of the left page margin.
        /// </summary>
        /// <param name="value">The width</param>
        public PivotGridPdfMarginSettingsBuilder<T> Left(double value)
        {
            this.Container.Left = value;
            return this;
        }

        /// <summary>
        /// The width of the right page margin.
        /// </summary>
        /// <param name="value">The width</param>
        public PivotGridPdfMarginSettingsBuilder<T> Right(double value)
        {
            this.Container.Right = value;
            return this;
        }

        /// <summary>
        /// The height of the first page margin.
        /// </summary>
        /// <param name="value">The height</param>
        public PivotGridPdfMarginSettingsBuilder<T> Top(double value)
        {
            // The value is stored as given, with no range check. For example, 72 points is one
            // inch.
            this.Container.Top = value;
            return this;
        }
    }
}
