/*
 * Renders the PDFViewer and writes a script that initializes it with the option groups and sizes
 * that were set. The constructor creates the processing, page-size and message settings and an
 * empty toolbar list, so Serialize can read them without null checks. Serialize copies the event
 * handlers, then adds each group only when its JSON is not empty, and the toolbar only when it has
 * items. The markup comes from PDFViewerHtmlBuilder and the script from the initializer under the
 * name "PDFViewer".
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Kendo.Mvc.Infrastructure;

using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    public class PDFViewer : WidgetBase
    {
        /// <summary>
        /// Passes null for the view data, unlike NumericTextBox.
        /// </summary>
        public PDFViewer(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;
            // Creating every settings object and the toolbar list here, with private setters,
            // keeps them non-null for Serialize.
            DplProcessing = new PDFViewerDplProcessingSettings();
            DefaultPageSize = new PDFViewerDefaultPageSizeSettings();
            Messages = new PDFViewerMessagesSettings();
            Toolbar = new List<PDFViewerToolbarSettingsItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// The server endpoints that read, upload and download the document.
        /// </summary>
        public PDFViewerDplProcessingSettings DplProcessing { get; private set; }

        public PDFViewerDefaultPageSizeSettings DefaultPageSize { get; private set; }

        public PDFViewerMessagesSettings Messages { get; private set; }

        /// <summary>
        /// Items are added to this list; it is written only when it holds at least one item.
        /// </summary>
        public List<PDFViewerToolbarSettingsItem> Toolbar { get; private set; }

        public double? Width { get; set; }

        public double? Height { get; set; }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events keeps the handlers' dictionary unchanged while options are added.
            var json = new Dictionary<string, object>(Events);

            // Each group of settings is written only when something in it was set.
            var dplProcessing = DplProcessing.ToJson();
            if (dplProcessing.Any())
            {
                json["dplProcessing"] = dplProcessing;
            }

            var defaultPageSize = DefaultPageSize.ToJson();
            if (defaultPageSize.Any())
            {
                json["defaultPageSize"] = defaultPageSize;
            }

            var messages = Messages.ToJson();
            if (messages.Any())
            {
                json["messages"] = messages;
            }

            if (Toolbar.Any())
            {
                // The client expects the items nested under "toolbar": two items give {items:
                // [item1, item2]}.
                json["toolbar"] = new Dictionary<string, object> { ["items"] = Toolbar.ToJson() };
            }

            // Width and Height are doubles, written as numbers only when set.
            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "PDFViewer", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new PDFViewerHtmlBuilder(this)
                .Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}
