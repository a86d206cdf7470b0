/*
 * Produces the root button of a FloatingActionButton. Build takes the element from the virtual
 * CreateElement, then adds data-role "floatingactionbutton", the component id and, last, the
 * component's HtmlAttributes.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class FloatingActionButtonHtmlBuilder
    {
        private readonly FloatingActionButton component;

        public FloatingActionButtonHtmlBuilder(FloatingActionButton component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var node = CreateElement();
            node.Attribute("data-role", "floatingactionbutton")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return node;
        }

        /// <summary>
        /// Overriding this changes only the tag, because Build still adds the same attributes.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("button");
        }

        /// <summary>
        /// Each event key becomes a data- attribute, so "click" gives data-click with the handler
        /// name as its value. Handlers with no name add nothing.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var e in events)
            {
                var clientHandler = e.Value as ClientHandlerDescriptor;

                var eventName = "data-" + e.Key;

                if (clientHandler.HandlerName.HasValue())
                {
                    html.Attribute(eventName, clientHandler.HandlerName);
                }
            }
        }
    }
}
