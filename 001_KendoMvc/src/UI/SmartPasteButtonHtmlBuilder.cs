using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the HTML structure of the SmartPasteButton component.
    /// </summary>
    public class SmartPasteButtonHtmlBuilder
    {
        /// <summary>
        /// Set once by the constructor; every attribute written by Build comes from this component.
        /// </summary>
        private readonly SmartPasteButton component;

        /// <summary>
        /// Initializes a new instance of the <see cref="SmartPasteButtonHtmlBuilder"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public SmartPasteButtonHtmlBuilder(SmartPasteButton component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds the opening HTML element.
        /// </summary>
        /// <returns>The opening HTML element.</returns>
        public IHtmlNode Build()
        {
            var html = CreateElement();

            // The data-role value lets client script find and bind this element. HtmlAttributes is
            // applied after id, so a caller-supplied id can take the place of component.Id.
            html.Attribute("data-role", "smartpastebutton")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// Creates the HTML element of the widget.
        /// </summary>
        /// <returns>The HTML element of the widget.</returns>
        protected virtual IHtmlNode CreateElement()
        {
            // Virtual so a subclass can render a different root tag; the base renders a div.
            return new HtmlElement("div");
        }

        /// <summary>
        /// Adds the event attributes to the specified <paramref name="html">HTML element</paramref>.
        /// </summary>
        /// <param name="html">The HTML element to which the events should be added.</param>
        /// <param name="events">The events which should be added.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each entry becomes a "data-" attribute. For example, a key of "click" with handler
            // name "onClick" gives data-click="onClick".
            foreach (var e in events)
            {
                // The cast yields null for values that are not ClientHandlerDescriptor, and the
                // next dereference then throws, so every value must be that type.
                var handler = e.Value as ClientHandlerDescriptor;
                var eventName = "data-" + e.Key;

                // Handlers without a name, such as inline templates, produce no attribute.
                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(eventName, handler.HandlerName);
                }
            }
        }
    }
}
