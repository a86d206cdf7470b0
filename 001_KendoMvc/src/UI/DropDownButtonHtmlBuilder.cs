/*
 * Renders the server-side DropDownButton component as a button element carrying a data-role of
 * dropdownbutton, its id and its HTML attributes, with the component's Text as the button's
 * content. Build drives the work, and CreateElement is the virtual hook that picks the tag.
 * AddEventAttributes can copy named client handlers onto data- attributes.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;

#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    // utility class for building an HTML element
    public class DropDownButtonHtmlBuilder
    {
        private readonly DropDownButton component;

        public DropDownButtonHtmlBuilder(DropDownButton component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode html = CreateElement();

            html.Attribute("data-role", "dropdownbutton")
                .Attribute("id", component.Id)
.Attributes(component.HtmlAttributes);
            // The text is added as a child text node after the attributes, so it becomes the
            // visible label inside the button tag.
            html.Children.Add(new TextNode(component.Text));
            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("button");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var eventInfo in events)
            {
                ClientHandlerDescriptor handler = eventInfo.Value as ClientHandlerDescriptor;
                // For example, key "open" with handler name "onOpen" gives data-open="onOpen"; a
                // handler without a name writes nothing.
                string attribute = "data-" + eventInfo.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attribute, handler.HandlerName);
                }
            }
        }
    }
}
