/*
 * Turns a ChartBreadcrumb into an empty div that carries the chartbreadcrumb data-role, the
 * component's id and its extra HTML attributes.
 */
using System;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    public class ChartBreadcrumbHtmlBuilder
    {
    private readonly ChartBreadcrumb component;

    public ChartBreadcrumbHtmlBuilder(ChartBreadcrumb component) 
    {
        this.component = component;
    }

    public IHtmlNode Build()
    {
            IHtmlNode element = CreateElement();

        element.Attribute("data-role", "chartbreadcrumb")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

        return element;
        }

        /// <summary>
        /// Subclasses can override this to render a different root element, and Build still adds
        /// the same attributes to it.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
