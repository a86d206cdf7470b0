using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents HTML builder for the ButtonGroup.
    /// </summary>
    public class ButtonGroupHtmlBuilder
    {
        private readonly ButtonGroup component;

        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonGroupHtmlBuilder"/> class.
        /// </summary>
        /// <param name="component"></param>
        public ButtonGroupHtmlBuilder(ButtonGroup component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds the html.
        /// </summary>
        /// <returns></returns>
        public IHtmlNode Build()
        {
            IHtmlNode html = CreateElement();

            // The built-in role, class and id are set before events and custom attributes.
            html.Attribute("data-role", "buttongroup")
                .Attribute("class", "k-button-group")
                .Attribute("id", component.Id);

            AddEventAttributes(html, component.Events);

            // Custom HtmlAttributes are applied last, after the built-in attributes.
            html.Attributes<string, object>(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// Creates the specific <see cref="IHtmlNode"/> which is base for the <see cref="ButtonGroup"/> markup.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            // Virtual so a derived builder can use another root element. The default is a div.
            return new HtmlElement("div");
        }

        /// <summary>
        /// Applies the event handlers.
        /// </summary>
        /// <param name="html">The HTML.</param>
        /// <param name="events">The events.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (KeyValuePair<string, object> item in events)
            {
                var handler = item.Value as ClientHandlerDescriptor;

                // Event names become data attributes, e.g. a "select" event with handler
                // "onSelect" gives data-select="onSelect". Handlers without a name add no
                // attribute.
                var key = "data-" + item.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(key, handler.HandlerName);
                }
            }
        }
    }
}
