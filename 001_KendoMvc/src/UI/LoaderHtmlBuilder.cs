/*
 * Builds the root markup of a Loader: an element tagged data-role="loader" that carries the
 * component's id and its extra HTML attributes.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class LoaderHtmlBuilder
    {
        private readonly Loader component;

        public LoaderHtmlBuilder(Loader component)
        {
            this.component = component;
        }

        /// <summary>
        /// Creates the HTML markup.
        /// </summary>
        public IHtmlNode Build()
        {
            IHtmlNode html = CreateElement();

            html
                .Attribute("data-role", "loader")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// Subclasses can override this to supply a different root element; Build still adds the
        /// same attributes to whatever it returns.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
