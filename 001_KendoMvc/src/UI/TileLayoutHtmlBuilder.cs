/*
 * Builds the root div of a TileLayout, marked with data-role "tilelayout", the component id and
 * its HtmlAttributes. CreateElement is virtual so a subclass can change the root tag.
 * AddEventAttributes writes each event with a handler name as a data- attribute.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class TileLayoutHtmlBuilder
    {
        private readonly TileLayout component;

        public TileLayoutHtmlBuilder(TileLayout component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var root = CreateElement();

            // The data-role attribute identifies the element as a tilelayout; HtmlAttributes are
            // applied after the role and id.
            root
                .Attribute("data-role", "tilelayout")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return root;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                var eventHandler = item.Value as ClientHandlerDescriptor;
                var eventName = "data-" + item.Key;

                // An empty handler name adds nothing; for example key "resize" with handler
                // "onResize" yields data-resize="onResize".
                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(eventName, eventHandler.HandlerName);
                }
            }
        }
    }
}
