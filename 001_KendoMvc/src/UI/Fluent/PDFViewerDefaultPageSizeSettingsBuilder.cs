namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure.Implementation;

    /// <summary>
    /// Defines the fluent interface for configuring a <see cref="PDFViewerDefaultPageSizeSettings"/>.
    /// </summary>
    public class PDFViewerDefaultPageSizeSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The builder keeps no copy; every call writes straight into the settings object it was
        /// given, so the caller's instance holds the result.
        /// </summary>
        private readonly PDFViewerDefaultPageSizeSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFViewerDefaultPageSizeSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The PDFViewer default page size settings container.</param>
        public PDFViewerDefaultPageSizeSettingsBuilder(PDFViewerDefaultPageSizeSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the <see cref="PDFViewerDefaultPageSizeSettings.Width"/> property.
        /// </summary>
        /// <param name="value">The default PDFViewer width in pixels.</param>
        public PDFViewerDefaultPageSizeSettingsBuilder Width(double value)
        {
            // Any double is stored as given, with no range check; zero or negative widths pass
            // through unchanged.
            container.Width = value;
            // Returning the same builder lets Width and Height be chained; calling one twice keeps
            // the last value.
            return this;
        }

        /// <summary>
        /// Sets the <see cref="PDFViewerDefaultPageSizeSettings.Height"/> property.
        /// </summary>
        /// <param name="value">The default PDFViewer height in pixels.</param>
        public PDFViewerDefaultPageSizeSettingsBuilder Height(double value)
        {
            container.Height = value;
            return this;
        }
    }
}
