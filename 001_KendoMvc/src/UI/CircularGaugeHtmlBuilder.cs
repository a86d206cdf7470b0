/*
 * Builds the empty div that hosts a circular gauge. Build takes the node from CreateElement, then
 * adds data-role "circulargauge", the component's Id and its HtmlAttributes.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class CircularGaugeHtmlBuilder
    {
        private readonly CircularGauge component;

        public CircularGaugeHtmlBuilder(CircularGauge component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode element = CreateElement();
            element
                .Attribute("data-role", "circulargauge")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return element;
        }

        /// <summary>
        /// A subclass can override this to return a different root node, and Build still adds the
        /// same attributes to it.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
