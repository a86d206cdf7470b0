namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure.Implementation;

    /// <summary>
    /// Defines the fluent interface for configuring a <see cref="PDFViewerDplProcessingUploadSettings"/>.
    /// </summary>
    public class PDFViewerDplProcessingUploadSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings instance is shared, not copied, so changes here appear on the widget's
        /// upload configuration.
        /// </summary>
        private readonly PDFViewerDplProcessingUploadSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFViewerDplProcessingUploadSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The PDFViewer processing upload settings container.</param>
        public PDFViewerDplProcessingUploadSettingsBuilder(PDFViewerDplProcessingUploadSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the <see cref="PDFViewerDplProcessingUploadSettings.Url"/> property.
        /// </summary>
        /// <param name="value">Specifies the handler action URL for upload.</param>
        public PDFViewerDplProcessingUploadSettingsBuilder Url(string value)
        {
            // Url is stored as given with no check; a later call overwrites the earlier one.
            container.Url = value;
            return this;
        }

        /// <summary>
        /// Sets the <see cref="PDFViewerDplProcessingUploadSettings.SaveField"/> property.
        /// </summary>
        /// <param name="value">Specifies the name of the POST parameter with which the file is sent.</param>
        public PDFViewerDplProcessingUploadSettingsBuilder SaveField(string value)
        {
            // SaveField must match the POST parameter name the upload handler reads, or the file
            // will not bind there.
            container.SaveField = value;
            return this;
        }
    }
}
