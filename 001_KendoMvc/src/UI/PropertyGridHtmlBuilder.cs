/*
 * Builds the root markup for a PropertyGrid: a div from the overridable CreateElement, carrying
 * data-role propertygrid, the component id and the component's HtmlAttributes. AddEventAttributes
 * is a protected helper that turns event handlers into data attributes on a given node.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;

    public class PropertyGridHtmlBuilder<T> where T : class
    {
        private readonly PropertyGrid<T> component;

        public PropertyGridHtmlBuilder(PropertyGrid<T> component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            html.Attribute("data-role", "propertygrid")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var kvp in events)
            {
                var eventHandler = kvp.Value as ClientHandlerDescriptor;
                // Each event becomes a data attribute named after its key; for example, key change
                // with handler onChange yields data-change="onChange", and a handler with an empty
                // name is skipped.
                var dataAttributeName = $"data-{kvp.Key}";

                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(dataAttributeName, eventHandler.HandlerName);
                }
            }
        }
    }
}
