namespace Kendo.Mvc.UI.Fluent
{
    public class PDFViewerBuilder : WidgetBuilderBase<PDFViewer, PDFViewerBuilder>, IHideObjectMembers
    {
        public PDFViewerBuilder(PDFViewer component)
            : base(component)
        {
        }
    }
}
