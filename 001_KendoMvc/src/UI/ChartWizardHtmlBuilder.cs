/*
 * Renders a chart wizard as an empty div with the chartwizard data-role, the component's id and
 * its HTML attributes. AddEventAttributes can also copy named client handlers onto an element as
 * data- attributes.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class ChartWizardHtmlBuilder<T> where T : class
    {
    private readonly ChartWizard<T> component;

    public ChartWizardHtmlBuilder(ChartWizard<T> component) 
    {
        this.component = component;
    }

    public IHtmlNode Build()
    {
            IHtmlNode element = CreateElement();

        element.Attribute("data-role", "chartwizard")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

        return element;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        /// <summary>
        /// Each event becomes a data- attribute named after its key and holding the handler name.
        /// For example, key change with handler onChange yields data-change="onChange", and events
        /// whose handler has no name add nothing.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                var eventHandler = item.Value as ClientHandlerDescriptor;
                var attributeName = "data-" + item.Key;
                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, eventHandler.HandlerName);
                }
            }
        }
    }
}
