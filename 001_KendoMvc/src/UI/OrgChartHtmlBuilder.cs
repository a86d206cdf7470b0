/*
 * Builds the server-side HTML for the generic OrgChart widget over view model T: Build gets a div
 * from the overridable CreateElement, then stamps it with the orgchart role, the component's Id
 * and its HtmlAttributes.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>	
    /// Represents the server-side Html builder for the <see cref="OrgChart{T}"/> component.	
    /// </summary>	
    /// <typeparam name="T">The type of the view model.</typeparam>	
    public class OrgChartHtmlBuilder<T> where T : class
    {
        private readonly OrgChart<T> component;

        public OrgChartHtmlBuilder(OrgChart<T> component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            // The tag comes from CreateElement, so overriding it changes the root element while
            // the attributes below are still applied.
            IHtmlNode html = CreateElement();

            html
                .Attribute("data-role", "orgchart")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var @event in events)
            {
                var handler = @event.Value as ClientHandlerDescriptor;
                // Keys map straight to attribute names, e.g. an event key "select" gives
                // "data-select" holding the handler's name.
                var attributeName = String.Format("data-{0}", @event.Key);

                // Handlers whose name does not pass HasValue produce no attribute.
                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, handler.HandlerName);
                }
            }
        }
    }
}
