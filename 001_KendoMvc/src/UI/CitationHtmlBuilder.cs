/*
 * Creates the div that the Citation widget renders as its host. Build asks the overridable
 * CreateElement for the node, then adds data-role "citation", the component's Id and its
 * HtmlAttributes before returning it.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Provides the HTML node for CitationHtmlBuilder
    /// </summary>
    public class CitationHtmlBuilder
    {
        private readonly Citation component;

        public CitationHtmlBuilder(Citation component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode element = CreateElement();
            element.Attribute("data-role", "citation")
                   .Attribute("id", component.Id)
                   .Attributes(component.HtmlAttributes);

            return element;
        }

        /// <summary>
        /// The default root is a plain div; subclasses may return another node.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
