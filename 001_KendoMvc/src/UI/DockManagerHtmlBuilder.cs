/*
 * Renders the server-side DockManager component as an empty div element carrying a data-role of
 * dockmanager, the component's id and its HTML attributes. Build drives the work, and
 * CreateElement is the virtual hook that picks the tag. AddEventAttributes can map client handler
 * names onto data- attributes of a node.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    // utility class for building an HTML element
    public class DockManagerHtmlBuilder
    {
        private readonly DockManager component;

        public DockManagerHtmlBuilder(DockManager component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            // CreateElement is virtual, so a derived builder can change the tag while Build still
            // applies the same attributes.
            IHtmlNode html = CreateElement();

            html.Attribute("data-role", "dockmanager")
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
            foreach (var eventInfo in events)
            {
                ClientHandlerDescriptor handler = eventInfo.Value as ClientHandlerDescriptor;
                // An event keyed "resize" with handler name "onResize" yields
                // data-resize="onResize"; an entry whose handler has no name adds nothing.
                string attribute = "data-" + eventInfo.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attribute, handler.HandlerName);
                }
            }
        }
    }
}
