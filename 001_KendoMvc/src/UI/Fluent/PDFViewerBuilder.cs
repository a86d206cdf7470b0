using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder of a PDF viewer: where it reads its document, its page size, toolbar and
    /// texts.
    /// </summary>
    public class PDFViewerBuilder : WidgetBuilderBase<PDFViewer, PDFViewerBuilder>, IHideObjectMembers
    {
        public PDFViewerBuilder(PDFViewer component)
            : base(component)
        {
        }

        public PDFViewerBuilder DplProcessing(Action<PDFViewerDplProcessingSettingsBuilder> configurator)
        {
            configurator(new PDFViewerDplProcessingSettingsBuilder(Component.DplProcessing));

            return this;
        }

        public PDFViewerBuilder DefaultPageSize(Action<PDFViewerDefaultPageSizeSettingsBuilder> configurator)
        {
            configurator(new PDFViewerDefaultPageSizeSettingsBuilder(Component.DefaultPageSize));

            return this;
        }

        /// <summary>
        /// Sets the texts of the viewer on its messages settings.
        /// </summary>
        public PDFViewerBuilder Messages(Action<PDFViewerMessagesSettings> configurator)
        {
            configurator(Component.Messages);

            return this;
        }

        /// <summary>
        /// Adds the named tools to the toolbar, in order.
        /// </summary>
        public PDFViewerBuilder Toolbar(params string[] tools)
        {
            foreach (var tool in tools)
            {
                Component.Toolbar.Add(new PDFViewerToolbarSettingsItem(tool));
            }

            return this;
        }

        public PDFViewerBuilder Width(double value)
        {
            Component.Width = value;

            return this;
        }

        public PDFViewerBuilder Height(double value)
        {
            Component.Height = value;

            return this;
        }
    }
}
