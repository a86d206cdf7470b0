using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the HTML structure of the SpeechToTextButton component.
    /// </summary>
    public class SpeechToTextButtonHtmlBuilder
    {
        /// <summary>
        /// Set once by the constructor; it supplies the id and the HTML attributes.
        /// </summary>
        private readonly SpeechToTextButton component;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpeechToTextButtonHtmlBuilder"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public SpeechToTextButtonHtmlBuilder(SpeechToTextButton component)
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

            // HtmlAttributes is applied after id, so a caller-supplied id can take the place of
            // component.Id.
            html.Attribute("data-role", "speechtotextbutton")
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
            // The root is a button element, unlike the div used by SmartPasteButton.
            return new HtmlElement("button");
        }

        /// <summary>
        /// Adds the event attributes to the specified <paramref name="html">HTML element</paramref>.
        /// </summary>
        /// <param name="html">The HTML element to which the events should be added.</param>
        /// <param name="events">The events which should be added.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each entry becomes "data-" plus the event name. For example, "start" with handler
            // "onStart" gives data-start="onStart".
            foreach (var e in events)
            {
                // Non-descriptor values become null here, and the next dereference then throws.
                var handler = e.Value as ClientHandlerDescriptor;
                var eventName = "data-" + e.Key;

                // Handlers with no name are skipped and write no attribute.
                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(eventName, handler.HandlerName);
                }
            }
        }
    }
}
