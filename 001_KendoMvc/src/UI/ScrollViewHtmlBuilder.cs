/*
 * Renders a ScrollView component as a div that carries data-role scrollview, its id and its HTML
 * attributes, with one child div per item. Build calls the overridable CreateElement for the root
 * and CreateItemElement for each item, in the order of component.Items, so a subclass can change
 * either element. Each item div gets the item's own attributes, then data-role page, then its
 * content template applied.
 */
using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class ScrollViewHtmlBuilder
    {
        private readonly ScrollView component;

        public ScrollViewHtmlBuilder(ScrollView component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = this.CreateElement()
                .Attribute("data-role", "scrollview")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            foreach (ScrollViewItem item in component.Items)
            {
                html.Children.Add(this.CreateItemElement(item));
            }

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual IHtmlNode CreateItemElement(ScrollViewItem item)
        {
            var html = new HtmlElement("div");

            html.Attributes(item.HtmlAttributes);
            html.Attribute("data-role", "page");
            item.Content.Apply(html);

            return html;
        }

        /// <summary>
        /// Writes a data-&lt;event name&gt; attribute for each event whose handler has a name; a
        /// handler without a name adds nothing.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                var handler = item.Value as ClientHandlerDescriptor;
                var dataAttributeName = $"data-{item.Key}";

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(dataAttributeName, handler.HandlerName);
                }
            }
        }
    }
}
