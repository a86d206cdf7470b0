/*
 * Renders the ToolCall host element: a div carrying data-role "toolcall", the component's id and
 * its HtmlAttributes. CreateElement and AddEventAttributes are virtual and can be overridden to
 * change the tag or how events become attributes.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ToolCallHtmlBuilder
    {
        private readonly ToolCall component;

        public ToolCallHtmlBuilder(ToolCall component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var element = CreateElement();

            element
                .Attribute("data-role", "toolcall")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return element;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var eventPair in events)
            {
                var clientHandler = eventPair.Value as ClientHandlerDescriptor;
                // An event keyed "change" becomes the attribute data-change, which is added only
                // when its handler name is non-empty.
                var attribute = "data-" + eventPair.Key;

                if (clientHandler.HandlerName.HasValue())
                {
                    html.Attribute(attribute, clientHandler.HandlerName);
                }
            }
        }
    }
}
