using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class FormHtmlBuilder<T> where T : class
    {
        private readonly Form<T> component;

        public FormHtmlBuilder(Form<T> component)
        {
            this.component = component;
        }

        /// <summary>
        /// Starts from CreateElement, so a subclass that overrides it changes the root element; it
        /// then sets data-role to "form" and id to the component's Id before adding the component's
        /// HtmlAttributes.
        /// </summary>
        public IHtmlNode Build()
        {
            var html = this.CreateElement();

            html
                .Attribute("data-role", "form")
                .Attribute("id", this.component.Id)
                .Attributes(this.component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("form")
                .Attributes(component.HtmlAttributes);
        }

        /// <summary>
        /// Writes one attribute per event whose handler name has a value, named "data-" plus the
        /// event key; for example, key "change" with handler "onChange" gives
        /// data-change="onChange".
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var eventDescriptor in events)
            {
                var handler = eventDescriptor.Value as ClientHandlerDescriptor;
                string attributeName = "data-" + eventDescriptor.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, handler.HandlerName);
                }
            }
        }
    }
}
