/*
 * Renders the root markup of a Signature component: Build gets an element from the overridable
 * CreateElement, then sets the signature data-role, the component id and the component's own HTML
 * attributes.
 */
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class SignatureHtmlBuilder
    {
        private readonly Signature component;

        public SignatureHtmlBuilder(Signature component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            html.Attribute("data-role", "signature")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Turns each event entry into a data- attribute named after its key, so key "change"
        /// becomes data-change, and writes it only when the handler has a non-empty handler name.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var kvp in events)
            {
                var handler = kvp.Value as ClientHandlerDescriptor;
                string eventName = "data-" + kvp.Key;

                if (handler.HandlerName.HasValue())
                    html.Attribute(eventName, handler.HandlerName);
            }
        }
    }
}
