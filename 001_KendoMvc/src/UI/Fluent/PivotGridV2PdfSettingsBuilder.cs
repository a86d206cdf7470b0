using System;
using System.Linq;
using Newtonsoft.Json;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Each method sets one PDF export property on the wrapped settings and returns this builder
    /// for chaining; no value is validated here.
    /// </summary>
    public class PivotGridV2PdfSettingsBuilder : IHideObjectMembers
    {
        private readonly PivotGridV2PdfSettings container;

        public PivotGridV2PdfSettingsBuilder(PivotGridV2PdfSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The author metadata field.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Author(string value)
        {
            container.Author = value;

            return this;
        }

        /// <summary>
        /// Whether the PDF will print right away.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder AutoPrint(bool value)
        {
            container.AutoPrint = value;

            return this;
        }

        /// <summary>
        /// Whether to omit hyperlinks from the PDF.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder AvoidLinks(bool value)
        {
            container.AvoidLinks = value;

            return this;
        }

        /// <summary>
        /// The creator metadata field.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Creator(string value)
        {
            container.Creator = value;

            return this;
        }

        /// <summary>
        /// The created metadata field.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Date(DateTime value)
        {
            container.Date = value;

            return this;
        }

        /// <summary>
        /// Defines the exported file name.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder FileName(string value)
        {
            container.FileName = value;

            return this;
        }

        /// <summary>
        /// True forces the exported content to be sent to the proxy.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder ForceProxy(bool value)
        {
            container.ForceProxy = value;

            return this;
        }

        /// <summary>
        /// Defines the JPEG image compression quality.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder JpegQuality(Double value)
        {
            // Stored as given with no range check; callers must pass whatever scale the client
            // expects.
            container.JpegQuality = value;

            return this;
        }

        /// <summary>
        /// True keeps the PNG images in the output.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder KeepPNG(bool value)
        {
            container.KeepPNG = value;

            return this;
        }

        /// <summary>
        /// The keywords metadata.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Keywords(string value)
        {
            container.Keywords = value;

            return this;
        }

        /// <summary>
        /// Whether to rotate the page.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Landscape(bool value)
        {
            container.Landscape = value;

            return this;
        }

        /// <summary>
        /// The margin (in points) of the PDF pages.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Margin(Action<PivotGridV2PdfMarginSettingsBuilder> configurator)
        {
            // The configurator edits container.Margin in place, so that object must already exist;
            // calling Margin twice adds to the same margins rather than replacing them.
            configurator(new PivotGridV2PdfMarginSettingsBuilder(container.Margin));

            return this;
        }

        /// <summary>
        /// Sets the default page size for the PDF document.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder PaperSize(string value)
        {
            // Passed through as a free-form string; an unrecognized size is not rejected here.
            container.PaperSize = value;

            return this;
        }

        /// <summary>
        /// Defines the handler that will export the widget.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder ProxyURL(string value)
        {
            container.ProxyURL = value;

            return this;
        }

        /// <summary>
        /// Sets the target attribute for the above ProxyURL.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder ProxyTarget(string value)
        {
            // Only has meaning together with ProxyURL; setting it alone has no effect that this
            // builder can check.
            container.ProxyTarget = value;

            return this;
        }

        /// <summary>
        /// The subject metadata field.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Subject(string value)
        {
            container.Subject = value;

            return this;
        }

        /// <summary>
        /// The title metadata field.
        /// </summary>
        public PivotGridV2PdfSettingsBuilder Title(string value)
        {
            container.Title = value;

            return this;
        }
    }
}
