/*
 * Produces the root div of a FloatingToolBar. Build takes the element from the virtual
 * CreateElement, then adds data-role "floatingtoolbar", the component id and finally the
 * component's HtmlAttributes.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class FloatingToolBarHtmlBuilder
    {
        private readonly FloatingToolBar component;

        public FloatingToolBarHtmlBuilder(FloatingToolBar component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var node = CreateElement();
            node.Attribute("data-role", "floatingtoolbar")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return node;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Writes one data- attribute per event, named from its key, so "show" becomes data-show
        /// with the handler name as its value. Handlers without a name are skipped.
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
