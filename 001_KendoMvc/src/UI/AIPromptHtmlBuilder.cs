/*
 * Builds the root markup of an AI prompt widget: Build gets a div from the overridable
 * CreateElement, then adds the aiprompt data-role, the component id and the component's extra HTML
 * attributes.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class AIPromptHtmlBuilder
    {
        private readonly AIPrompt component;

        public AIPromptHtmlBuilder(AIPrompt component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode html = this.CreateElement();

            html.Attribute("data-role", "aiprompt")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, System.Collections.Generic.IDictionary<string, object> events)
        {
            foreach (var e in events)
            {
                var handler = e.Value as ClientHandlerDescriptor;

                // Each event key becomes a data- attribute, so key select with handler name
                // onSelect gives data-select="onSelect"; entries whose handler has no name add
                // nothing.
                var attributeName = "data-" + e.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, handler.HandlerName);
                }
            }
        }
    }
}
