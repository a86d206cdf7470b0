/*
 * Turns an ArcGauge component into one empty div that carries an arcgauge data-role, the component
 * id and the component's extra HTML attributes.
 */
using IHtmlNode = Kendo.Mvc.UI.IHtmlNode;
using HtmlElement = Kendo.Mvc.UI.HtmlElement;

namespace Kendo.Mvc.UI
{
    using System;

    public class ArcGaugeHtmlBuilder
    {
        private readonly ArcGauge component;

        public ArcGaugeHtmlBuilder(ArcGauge component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode element = CreateElement();

            element
                .Attribute("data-role", "arcgauge")
                .Attribute("id", component.Id)
                .Attributes<string, object>(component.HtmlAttributes);

            return element;
        }

        /// <summary>
        /// Subclasses can override this to emit another tag, and Build still adds the same
        /// attributes to whatever node comes back.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
