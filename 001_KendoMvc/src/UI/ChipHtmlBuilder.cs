/*
 * Builds the root markup for a Chip. Build takes the div from the overridable CreateElement and
 * stamps it with the chip role, the component id and the user HTML attributes. AddEventAttributes
 * writes named client event handlers onto a node as data- attributes.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class ChipHtmlBuilder
    {
        private readonly Chip component;

        public ChipHtmlBuilder(Chip component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var element = CreateElement();

            element
                .Attribute("data-role", "chip")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return element;
        }

        /// <summary>
        /// A subclass can return another element here; Build decorates whatever node it gets.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var kvp in events)
            {
                var eventHandler = kvp.Value as ClientHandlerDescriptor;
                // For example, key click with handler onClick yields data-click="onClick";
                // handlers without a name add nothing.
                var attributeName = "data-" + kvp.Key;

                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, eventHandler.HandlerName);
                }
            }
        }
    }
}
