/*
 * Renders the server-side markup for a checkbox group. Build gets a ul from the overridable
 * CreateElement, which already carries the validation attributes and the error class. Build then
 * adds the checkboxgroup role, the component id, the user HTML attributes and, when one is set,
 * the name. AddEventAttributes separately turns a map of client event handlers into data-
 * attributes on a given node.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    public class CheckBoxGroupHtmlBuilder
    {
        private readonly CheckBoxGroup component;

        public CheckBoxGroupHtmlBuilder(CheckBoxGroup component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var element = CreateElement();

            element
                .Attribute("data-role", "checkboxgroup")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            // A name attribute is written only when Name is neither null nor empty, so an unnamed
            // group renders without one.
            if (!string.IsNullOrEmpty(component.Name)) {
                element.Attribute("name", component.Name);
            }

            return element;
        }

        protected virtual IHtmlNode CreateElement()
        {
            var wrapper = new HtmlElement("ul");

            var validationAttributes = component.GetUnobtrusiveValidationAttributes();
            // The input-validation-error class is switched on only when the component reports
            // itself invalid, so a field that fails validation is marked in the list markup.
            var isInvalid = !component.IsValid();

            wrapper.Attributes(validationAttributes);
            wrapper.ToggleClass("input-validation-error", isInvalid);
            return wrapper;
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var kvp in events)
            {
                var eventHandler = kvp.Value as ClientHandlerDescriptor;
                // Each key becomes a data- attribute; for example, key change with handler name
                // onChange gives data-change="onChange". Entries with an empty handler name are
                // skipped.
                var attributeName = "data-" + kvp.Key;

                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, eventHandler.HandlerName);
                }
            }
        }
    }
}
