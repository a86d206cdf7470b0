/*
 * Builds the root element for a Checkpoint. Build takes the div returned by the overridable
 * CreateElement and adds the checkpoint role, the component id and the user HTML attributes.
 * AddEventAttributes writes client event handler names onto a node as data- attributes.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class CheckpointHtmlBuilder
    {
        private readonly Checkpoint component;

        public CheckpointHtmlBuilder(Checkpoint component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var element = CreateElement();

            element
                .Attribute("data-role", "checkpoint")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return element;
        }

        /// <summary>
        /// Overriding this changes the root tag; Build still applies role, id and attributes to
        /// whatever node comes back.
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
                // For example, key restore with handler onRestore gives data-restore="onRestore".
                // Entries whose handler name is empty are skipped.
                var attributeName = "data-" + kvp.Key;

                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, eventHandler.HandlerName);
                }
            }
        }
    }
}
