using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the HTML structure of the SplitButton component.
    /// </summary>
    public class SplitButtonHtmlBuilder
    {
        /// <summary>
        /// Set once by the constructor; Build reads Id, HtmlAttributes and Text from it.
        /// </summary>
        private readonly SplitButton component;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="SplitButtonHtmlBuilder"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public SplitButtonHtmlBuilder(SplitButton component)
        {
            this.component = component;
        }                
        
        /// <summary>
        /// Builds the opening HTML element.
        /// </summary>
        public IHtmlNode Build()
        {
            var html = CreateElement();
           
            // HtmlAttributes is applied after id, so a caller-supplied id can take the place of
            // component.Id.
            html.Attribute("data-role", "splitbutton")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);
			
			// The text is added as a text node, so it is rendered as content of the button
			// element, not as markup.
			html.Children.Add(new TextNode(component.Text));
            
            return html;
        }

        /// <summary>
        /// Creates the HTML element of the widget
        /// </summary>
        /// <returns>The HTML element of the widget.</returns>
        protected virtual IHtmlNode CreateElement()
        {
            // Virtual so a subclass can change the root tag; the base renders a button.
            return new HtmlElement("button");
        }

        /// <summary>
        /// Adds the event attributes to the specified <paramref name="html">HTML element</paramref>.
        /// </summary>
        /// <param name="html">The HTML element to which the events should be added.</param>
        /// <param name="events">The events which should be added.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each event is written as "data-" plus its key, but only when its handler has a name.
            foreach (var e in events)
            {
                // A value that is not a ClientHandlerDescriptor becomes null and throws on the
                // next line.
                var handler = e.Value as ClientHandlerDescriptor;
                var eventName = "data-" + e.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(eventName, handler.HandlerName);
                }
            }
        }
    }
}
