/*
 * Checks that the PDF viewer renders an empty div plus a kendo.syncReady script whose JSON options
 * hold only the settings that were set. The viewer is built either through the fluent builder from
 * the program's Html helper, or through its tag helper with child tag helpers. Each test compares
 * exact markup, so key order and attribute order are part of what is checked.
 */
using System.Threading.Tasks;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Xunit;

namespace Tests
{
    public class PDFViewerTests
    {
        /// <summary>
        /// Every builder test uses the same element name, which becomes both the div id and the
        /// jQuery selector in the expected script.
        /// </summary>
        private static PDFViewerBuilder NewBuilder()
        {
            return ProgramFactory.HtmlHelper(TaskBoardTests.Program).Kendo().PDFViewer().Name("pdf");
        }

        [Fact]
        public void PDF_viewer_renders_its_div_and_script_with_endpoints_toolbar_and_messages()
        {
            // The second argument to Read is written as pageField. The expected JSON puts messages
            // before toolbar although Toolbar is called first, so key order follows the component,
            // not call order.
            var html = NewBuilder()
                .DplProcessing(d => d.Read("/Pdf/Read", "pageNumber").Upload(u => u.Url("/Pdf/Upload")).Download(l => l.Url("/Pdf/Download")))
                .Toolbar("open", "download")
                .Messages(m => { m.DefaultFileName = "doc"; m.Toolbar.Zoom.ZoomIn = "Bigger"; })
                .Height(600)
                .ToHtmlString();

            Assert.Equal(
                "<div data-role=\"pdfviewer\" id=\"pdf\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#pdf\").kendoPDFViewer({" +
                "\"dplProcessing\":{\"read\":{\"url\":\"/Pdf/Read\",\"pageField\":\"pageNumber\"},\"upload\":{\"url\":\"/Pdf/Upload\"},\"download\":{\"url\":\"/Pdf/Download\"}}," +
                "\"messages\":{\"defaultFileName\":\"doc\",\"toolbar\":{\"zoom\":{\"zoomIn\":\"Bigger\"}}}," +
                "\"toolbar\":{\"items\":[{\"name\":\"open\"},{\"name\":\"download\"}]},\"height\":600});});</script>",
                html);
        }

        [Fact]
        public void Nothing_set_writes_empty_options()
        {
            // With no options set, the script still calls kendoPDFViewer, passing an empty object.
            Assert.Contains("kendoPDFViewer({})", NewBuilder().ToHtmlString());
        }

        [Fact]
        public async Task PDF_viewer_tag_renders_its_div_and_script_with_its_children()
        {
            var tagHelper = new PDFViewerTagHelper(TaskBoardTests.Service<IKendoHtmlGenerator>()) { ViewContext = TaskBoardTests.NewViewContext(), Name = "pdf", Width = 800 };
            var processing = new PDFViewerDplProcessingSettingsTagHelper { ReadUrl = "/Pdf/Read", LoadOnDemand = true };
            var messages = new PDFViewerMessagesSettingsTagHelper { DefaultFileName = "doc" };
            // The toolbar child carries no settings and adds no toolbar key to the output.
            var toolbar = new PDFViewerToolbarSettingsTagHelper();

            var html = await TaskBoardTests.Render(tagHelper, "kendo-pdfviewer", processing, messages, toolbar);

            // The tag version writes id before data-role, the reverse of the builder's div.
            Assert.Equal(
                "<div id=\"pdf\" data-role=\"pdfviewer\"></div>" +
                "<script>kendo.syncReady(function(){jQuery(\"#pdf\").kendoPDFViewer({" +
                "\"dplProcessing\":{\"read\":{\"url\":\"/Pdf/Read\"},\"loadOnDemand\":true}," +
                "\"messages\":{\"defaultFileName\":\"doc\"},\"width\":800});});</script>",
                html);
        }
    }
}
