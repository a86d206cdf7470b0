namespace Kendo.Mvc.UI.Html
{
    using System.Web;
    using System.Web.Mvc;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Renders only the empty k-qrcode div container.
    /// </summary>
    public class QRCodeHtmlBuilder : HtmlBuilderBase
    {
        private readonly QRCode qrCode;

        public QRCodeHtmlBuilder(QRCode component) : base()
        {
            qrCode = component;
        }

        public IHtmlNode CreateQRCode()
        {
            var builder = new HtmlElement("div")
                .Attributes(qrCode.HtmlAttributes)
                .AddClass("k-qrcode");

            return builder;
        }

        protected override IHtmlNode BuildCore()
        {
            return CreateQRCode();
        }
    }
}
