using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Generates the markup necessary to render ChainOfThought as HTML div.
    /// </summary>
    public class ChainOfThoughtHtmlBuilder
    {
        private readonly ChainOfThought component;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtHtmlBuilder"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public ChainOfThoughtHtmlBuilder(ChainOfThought component)
        {
            this.component = component;
        }

        /// <summary>
        /// Generates the markup for the component.
        /// </summary>
        /// <returns>
        /// The markup fo the component.
        /// </returns>
        public IHtmlNode Build()
        {
            // The virtual CreateElement lets subclasses replace the root element, which is a div
            // by default.
            var html = CreateElement();

            // data-role is set before the custom HTML attributes, so the caller's attributes can
            // override it and the id.
            html.Attribute("data-role", "chainofthought")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Only handlers given by name become data- attributes; other descriptors are skipped.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
        	foreach (var kvp in events)
            {
				var value = kvp.Value as ClientHandlerDescriptor;

				string attributeName = "data-" + kvp.Key;

				if (value.HandlerName.HasValue())
                {
					html.Attribute(attributeName, value.HandlerName);
				}
			}
        }
    }
}
