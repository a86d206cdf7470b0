/*
 * Renders the PDF viewer's host element. Build asks the overridable CreateElement for a div, then
 * marks it with data-role "pdfviewer", the component's id and the component's extra HTML
 * attributes. AddEventAttributes is a separate helper that turns event handler names into data
 * attributes.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using System.Collections;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    public class PDFViewerHtmlBuilder
    {
        private readonly PDFViewer component;

        public PDFViewerHtmlBuilder(PDFViewer component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            html.Attribute("data-role", "pdfviewer")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);
            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each event entry becomes a data-<key> attribute. For example, key "render" with
            // HandlerName "onRender" gives data-render="onRender". An entry whose handler has no
            // name adds nothing.
            foreach (var item in events)
            {
                var handler = item.Value as ClientHandlerDescriptor;

                var attribute = "data-" + item.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attribute, handler.HandlerName);
                }
            }
        }
    }
}
