/*
 * Produces the root markup for the flat color picker. Build takes the element from the overridable
 * CreateElement and marks it with data-role flatcolorpicker, the component's id and its HTML
 * attributes.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class FlatColorPickerHtmlBuilder
    {
        private readonly FlatColorPicker component;

        public FlatColorPickerHtmlBuilder(FlatColorPicker component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            // The id is written before the HTML attributes here, the reverse of the filter
            // builder's order. As a result, an id inside HtmlAttributes is applied after the
            // component's own.
            html.Attribute("data-role", "flatcolorpicker")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// The flat color picker renders on a div element, as the filter does.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Each event becomes a data- attribute named after its key, with the handler name as the
        /// value. Entries without a handler name are skipped. Subclasses can override this method
        /// to render events differently.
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
