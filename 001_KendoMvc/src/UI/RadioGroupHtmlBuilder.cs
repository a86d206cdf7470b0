/*
 * Renders the list element a radio group widget attaches to. CreateElement supplies a ul that
 * already carries the unobtrusive validation attributes and, when the component fails validation,
 * the input-validation-error class. Build then adds data-role "radiogroup", the id, the
 * component's HtmlAttributes and, if set, a name.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;
using System.Web;

namespace Kendo.Mvc.UI
{
    public class RadioGroupHtmlBuilder
    {
        private readonly RadioGroup component;

        public RadioGroupHtmlBuilder(RadioGroup component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var element = CreateElement();

            element.Attribute("data-role", "radiogroup")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            // A null or empty Name writes no name attribute at all rather than an empty one.
            if (!string.IsNullOrEmpty(component.Name))
            {
                element.Attribute("name", component.Name);
            }

            return element;
        }

        protected virtual IHtmlNode CreateElement()
        {
            var element = new HtmlElement("ul");
            var validationAttributes = WidgetExtensions.GetUnobtrusiveValidationAttributes(component);
            bool isValid = WidgetExtensions.IsValid(component);
            
            // ToggleClass adds the error class only when isValid is false, so a valid group
            // renders without it.
            element
                .Attributes(validationAttributes)
                .ToggleClass("input-validation-error", !isValid);

            return element;
        }

        /// <summary>
        /// Each event becomes a data- attribute named after its key and holding the handler name;
        /// entries with no handler name are skipped.
        /// </summary>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                var handler = item.Value as ClientHandlerDescriptor;

                var attributeName = "data-" + item.Key;

                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, handler.HandlerName);
                }
            }
        }
    }
}
