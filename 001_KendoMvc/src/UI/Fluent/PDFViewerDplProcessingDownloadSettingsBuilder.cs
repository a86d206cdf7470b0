namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure.Implementation;

    /// <summary>
    /// Defines the fluent interface for configuring a <see cref="PDFViewerDplProcessingDownloadSettings"/>.
    /// </summary>
    public class PDFViewerDplProcessingDownloadSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Writes go directly into the shared settings instance, so the widget reads whatever this
        /// builder last set.
        /// </summary>
        private readonly PDFViewerDplProcessingDownloadSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFViewerDplProcessingDownloadSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The PDFViewer processing download settings container.</param>
        public PDFViewerDplProcessingDownloadSettingsBuilder(PDFViewerDplProcessingDownloadSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the <see cref="PDFViewerDplProcessingDownloadSettings.Url"/> property.
        /// </summary>
        /// <param name="value">Specifies a handler action URL for download.</param>
        public PDFViewerDplProcessingDownloadSettingsBuilder Url(string value)
        {
            // The string is stored unvalidated; null or empty simply replaces any earlier Url.
            container.Url = value;
            return this;
        }
    }
}
