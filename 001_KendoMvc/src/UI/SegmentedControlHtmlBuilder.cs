using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The SegmentedControl HTML builder.
    /// </summary>
    public class SegmentedControlHtmlBuilder
    {
        /// <summary>
        /// Holds the component whose id and HTML attributes Build copies onto the root element.
        /// </summary>
        private readonly SegmentedControl component;

        /// <summary>
        /// Initializes a new instance of the <see cref="SegmentedControlHtmlBuilder"/> class using the specified SegmentedControl.
        /// </summary>
        /// <param name="component">The component.</param>
        public SegmentedControlHtmlBuilder(SegmentedControl component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds and returns an instance of <see cref="IHtmlNode"/> representing the SegmentedControl.
        /// </summary>
        /// <returns>An instance of <see cref="IHtmlNode"/> representing the SegmentedControl.</returns>
        public IHtmlNode Build()
        {
            var html = CreateElement();
            // The data-role value lets the client script find this element and attach the widget;
            // the id comes before the custom attributes.
            html.Attribute("data-role", "segmentedcontrol")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// Override to change the root tag, which is a div here.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Each event value must be a ClientHandlerDescriptor; an attribute is written only when it
        /// has a handler name.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var e in events)
            {
                var handler = e.Value as ClientHandlerDescriptor;
                var attrName = "data-" + e.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attrName, handler.HandlerName);
                }
            }
        }
    }
}
