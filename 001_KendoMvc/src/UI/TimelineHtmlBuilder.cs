namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Renders the Timeline as a div with data-role, id and the caller's HTML attributes. No name,
    /// value or validation attributes are written.
    /// </summary>
    public class TimelineHtmlBuilder<T> where T : class
    {
        private readonly Timeline<T> component;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimelineHtmlBuilder{T}" /> class.
        /// </summary>
        /// <param name="component">The <see cref="Timeline{T}" /> instance that should be rendered.</param>
        public TimelineHtmlBuilder(Timeline<T> component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds the HTML element which represents the component.
        /// </summary>
        public IHtmlNode Build()
        {
            IHtmlNode html = CreateElement().Attribute("data-role", "timeline").Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);
            return html;
        }

        /// <summary>
        /// Creates a HTML element.
        /// </summary>
        /// <returns></returns>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Adds the event attributes.
        /// </summary>
        /// <param name="html">The HTML.</param>
        /// <param name="events">The events.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each event becomes a data-<key> attribute holding the handler name. For example,
            // "change" with "onChange" gives data-change="onChange". Entries whose handler has no
            // name are skipped.
            foreach (var keyValue in events)
            {
                ClientHandlerDescriptor descriptor = keyValue.Value as ClientHandlerDescriptor;

                string attribute = "data-" + keyValue.Key;

                if (descriptor.HandlerName.HasValue())
                {
                    html.Attribute(attribute, descriptor.HandlerName);
                }
            }
        }
    }
}
