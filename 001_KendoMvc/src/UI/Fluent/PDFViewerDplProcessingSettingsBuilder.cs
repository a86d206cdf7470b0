/*
 * Fills in the server-processing settings of a PDF viewer. Read writes the read endpoint fields
 * directly, Upload and Download hand their sub-settings to nested builders, and LoadOnDemand sets
 * a flag. All writes go to the settings object passed in, and each method returns the builder for
 * chaining.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the server endpoints of a PDF viewer.
    /// </summary>
    public class PDFViewerDplProcessingSettingsBuilder : IHideObjectMembers
    {
        private readonly PDFViewerDplProcessingSettings container;

        public PDFViewerDplProcessingSettingsBuilder(PDFViewerDplProcessingSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The address that returns the document's pages and the field that names the page.
        /// </summary>
        public PDFViewerDplProcessingSettingsBuilder Read(string url, string pageField = null)
        {
            // Both fields are overwritten on each call, so leaving out pageField resets it to null
            // even if an earlier call set it.
            container.Read.Url = url;
            container.Read.PageField = pageField;

            return this;
        }

        public PDFViewerDplProcessingSettingsBuilder Upload(Action<PDFViewerDplProcessingUploadSettingsBuilder> configurator)
        {
            // The delegate runs during this call, and the download builder below works the same
            // way.
            configurator(new PDFViewerDplProcessingUploadSettingsBuilder(container.Upload));

            return this;
        }

        public PDFViewerDplProcessingSettingsBuilder Download(Action<PDFViewerDplProcessingDownloadSettingsBuilder> configurator)
        {
            configurator(new PDFViewerDplProcessingDownloadSettingsBuilder(container.Download));

            return this;
        }

        public PDFViewerDplProcessingSettingsBuilder LoadOnDemand(bool value)
        {
            container.LoadOnDemand = value;

            return this;
        }
    }
}
