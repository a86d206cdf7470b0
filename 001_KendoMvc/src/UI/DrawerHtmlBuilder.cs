/*
 * Renders the server-side Drawer component as a div carrying a data-role of drawer, the
 * component's id and its HTML attributes, then hands that div to the component's Content.
 * CreateElement is the virtual hook that picks the tag. AddEventAttributes can turn named client
 * handlers into data- attributes.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    // utility class for building an HTML element
    public class DrawerHtmlBuilder
    {
        private readonly Drawer component;

        public DrawerHtmlBuilder(Drawer component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode html = CreateElement();

            html.Attribute("data-role", "drawer")
                .Attribute("id", component.Id)
.Attributes(component.HtmlAttributes);
            // This runs after the attributes are set, giving Content the finished element to add
            // the drawer's inner markup to.
            component.Content.Apply(html);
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
                // For example, key "itemClick" with handler name "onItemClick" becomes
                // data-itemClick="onItemClick"; unnamed handlers are skipped.
                string attribute = "data-" + eventInfo.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attribute, handler.HandlerName);
                }
            }
        }
    }
}
