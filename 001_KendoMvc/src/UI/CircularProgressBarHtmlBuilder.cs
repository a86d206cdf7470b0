/*
 * Produces the div host element for a circular progress bar. Build gets the node from the
 * overridable CreateElement, then sets data-role "circularprogressbar", the component Id and any
 * HtmlAttributes.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class CircularProgressBarHtmlBuilder
    {
        private readonly CircularProgressBar component;

        public CircularProgressBarHtmlBuilder(CircularProgressBar component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode element = CreateElement();
            element
                .Attribute("data-role", "circularprogressbar")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return element;
        }

        /// <summary>
        /// Override point for the root node; whatever node this returns is what Build decorates and
        /// returns.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
