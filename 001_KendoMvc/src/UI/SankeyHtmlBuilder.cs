using System;
using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the object used to create TagHelpers
    /// </summary>
    public class SankeyHtmlBuilder
    {
        private readonly Sankey component;

        /// <summary>Initializes a new instance of the <see cref="SankeyHtmlBuilder"/> class.</summary>
        public SankeyHtmlBuilder(Sankey component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            // data-role "sankey" marks the element for the client widget. The component id is set
            // before the user HtmlAttributes are applied.
            html
                .Attribute("data-role", "sankey")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// Creates the  HTML element.
        /// </summary>
        /// <returns>An <see cref="IHtmlNode"/> instance representing the  HTML element.</returns>
        protected virtual IHtmlNode CreateElement()
        {
            // Virtual so a derived builder can supply a different root element; a div by default.
            return new HtmlElement("div");
        }

        /// <summary>
        /// Each event becomes a data-prefixed attribute that holds the handler name. For example,
        /// key "change" with handler "onChange" gives data-change="onChange". Entries with an empty
        /// handler name are skipped.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            var eventNamePrefix = "data-";

            foreach (var item in events)
            {
                var attributeName = eventNamePrefix + item.Key;
                var clientHandler = item.Value as ClientHandlerDescriptor;

                if (clientHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, clientHandler.HandlerName);
                }
            }
        }
    }
}
