namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;
    using System.IO;

    public class ToggleButtonHtmlBuilder
    {
        private readonly ToggleButton component;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToggleButtonHtmlBuilder" /> class.
        /// </summary>
        /// <param name="component">The <see cref="ToggleButton" /> instance that should be rendered.</param>
        public ToggleButtonHtmlBuilder(ToggleButton component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds the HTML element which represents the component.
        /// </summary>
        public IHtmlNode Build()
        {
            // Id comes from the component. The caller's HtmlAttributes are applied after data-role
            // and id.
            IHtmlNode html = CreateElement().Attribute("data-role", "togglebutton").Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            // The template is applied after all attributes are set on the element.
            component.Template.Apply(html);

            return html;
        }

        /// <summary>
        /// Creates a HTML element.
        /// </summary>
        /// <returns></returns>
        protected virtual IHtmlNode CreateElement()
        {
            // The tag name comes from the component, so each instance can render as a different
            // element.
            return new HtmlElement(component.Tag);
        }

        /// <summary>
        /// Adds the event attributes.
        /// </summary>
        /// <param name="html">The HTML.</param>
        /// <param name="events">The events.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each event becomes a data-<key> attribute holding the handler name. For example,
            // "click" with "onClick" gives data-click="onClick". Entries without a handler name
            // add no attribute.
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
