/*
 * Renders a PivotGridV2 component as its HTML placeholder: Build gets the root node from the
 * overridable CreateElement (a div by default), then sets data-role, the component's id and its
 * extra HTML attributes. AddEventAttributes is a separate overridable helper that writes client
 * event handlers as data- attributes.
 */
namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Collections.Generic;

    public class PivotGridV2HtmlBuilder<TModel> where TModel : class
    {
        private readonly PivotGridV2<TModel> component;

        public PivotGridV2HtmlBuilder(PivotGridV2<TModel> component) {
            this.component = component;
        }

        public IHtmlNode Build() {
            var html = this.CreateElement();

            // The component's own HtmlAttributes are applied after data-role and id.
            html
                .Attribute("data-role", "pivotgridv2")
                .Attribute("id", this.component.Id)
                .Attributes(this.component.HtmlAttributes)
            ;
            
            return html;
        }

        protected virtual IHtmlNode CreateElement() {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                ClientHandlerDescriptor handler = item.Value as ClientHandlerDescriptor;
                string eventAttrName = "data-" + item.Key;

                // An event whose handler name is empty writes no attribute; for key "change" with
                // handler "onChange" the node gets data-change="onChange".
                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(eventAttrName, handler.HandlerName);
                }
            }
        }
    }
}
