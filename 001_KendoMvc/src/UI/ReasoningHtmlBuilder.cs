/*
 * Renders the element a reasoning widget attaches to. Build takes the element from the overridable
 * CreateElement, a div by default, then adds data-role "reasoning", the component's id and the
 * component's own HtmlAttributes.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class ReasoningHtmlBuilder
    {
        private readonly Reasoning component;

        public ReasoningHtmlBuilder(Reasoning component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var element = CreateElement();

            element.Attribute("data-role", "reasoning")
               .Attribute("id", component.Id)
               .Attributes(component.HtmlAttributes);

            return element;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Each event becomes a data- attribute named after its key and holding the handler name;
        /// for example, key "expand" gives data-expand. Entries with no handler name add nothing.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                var handler = item.Value as ClientHandlerDescriptor;

                var attributeName = "data-" + item.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, handler.HandlerName);
                }
            }
        }
    }
}
