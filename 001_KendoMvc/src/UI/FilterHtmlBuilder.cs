/*
 * Produces the root markup for the filter widget. Build gets an element from the overridable
 * CreateElement, which is a plain div here. It then tags the element with data-role filter, then
 * the component's HTML attributes, and finally its id.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class FilterHtmlBuilder<T>
    {
        private readonly Filter<T> component;

        public FilterHtmlBuilder(Filter<T> component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();
            html.Attribute("data-role", "filter")
                .Attributes(component.HtmlAttributes)
                .Attribute("id", component.Id);
            
            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Writes one data- attribute per event entry, named after the entry's key and holding its
        /// handler name. An entry whose HandlerName has no value adds nothing. For example, key
        /// change with handler onChange gives data-change="onChange".
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                var value = item.Value as ClientHandlerDescriptor;

                var attribute = "data-" + item.Key;

                if (value.HandlerName.HasValue())
                {
                    html.Attribute(attribute, value.HandlerName);
                }
            }
        }
    }
}
