/*
 * Renders a QRCode as an empty div carrying its id, its HTML attributes and the k-qrcode class;
 * BuildCore, the HtmlBuilderBase override, simply returns that element.
 */
namespace Kendo.Mvc.UI.Html
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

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
                .Attribute("id", qrCode.Id)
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
