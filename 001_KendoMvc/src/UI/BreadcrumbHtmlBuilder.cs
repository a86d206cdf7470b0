/*
 * Renders the breadcrumb's outer HTML element. Build makes one element from the component's tag
 * and sets a breadcrumb data-role, the id and any extra HTML attributes. AddEventAttributes copies
 * named event handlers onto a node as data attributes.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;

    public class BreadcrumbHtmlBuilder
    {
        private readonly Breadcrumb component;

        public BreadcrumbHtmlBuilder(Breadcrumb component)
        {
            this.component = component;
        }

        /// <summary>
        /// Returns only the wrapper element, with no child nodes added here.
        /// </summary>
        public IHtmlNode Build()
        {
            var wrapper = new HtmlElement(component.Tag)
                .Attribute("data-role", "breadcrumb")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return wrapper;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (KeyValuePair<string, object> pair in events)
            {
                var handler = pair.Value as ClientHandlerDescriptor;

                // An event key such as "click" becomes the attribute "data-click". An event whose
                // handler has no name adds no attribute.
                string attribute = "data-" + pair.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attribute,
                        handler.HandlerName);
                }
            }
        }
    }
}
