/*
 * Builds the root markup for a ChipList. Build takes the div from the overridable CreateElement
 * and adds the chiplist role, the component id and the user HTML attributes. AddEventAttributes
 * turns named client event handlers into data- attributes on a node it is given.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class ChipListHtmlBuilder
    {
        private readonly ChipList component;

        public ChipListHtmlBuilder(ChipList component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var element = CreateElement();

            element
                .Attribute("data-role", "chiplist")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return element;
        }

        /// <summary>
        /// Overriding this changes only the root tag; the role, id and attributes are still added
        /// by Build.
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
                // For example, key select with handler onSelect produces data-select="onSelect";
                // entries whose handler name is empty are left out.
                var attributeName = "data-" + kvp.Key;

                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, eventHandler.HandlerName);
                }
            }
        }
    }
}
