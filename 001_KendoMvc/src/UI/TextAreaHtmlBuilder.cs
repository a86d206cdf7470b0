/*
 * Renders a TextArea component as a textarea element, with text taken from the posted model-state
 * value when one was recorded, otherwise from the component's value. Build adds name and id first,
 * then the unobtrusive validation attributes, then the component's own HtmlAttributes, and flags
 * invalid input with a CSS class.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace Kendo.Mvc.UI
{
    public class TextAreaHtmlBuilder
    {
        private readonly TextArea component;

        public TextAreaHtmlBuilder(TextArea component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            string textValue = "";
            ModelStateEntry modelState;

            // A recorded attempted value wins over component.Value, so a redisplayed form shows
            // what was submitted; in that branch Value is set to null.
            if (component.ViewData.ModelState.TryGetValue(component.Name, out modelState) &&
                modelState.AttemptedValue != null)
            {
                component.Value = null;
                textValue = modelState.AttemptedValue;
            }
            else
            {
                textValue = component.GetValue<string>(component.Name, component.Value, "{0}");
            }

            return new HtmlElement("textarea")
                .Attributes(new { name = component.Name, id = component.Id })
                .Text(textValue.HasValue() ? textValue : "")
                .Attributes<string, object>(component.GetUnobtrusiveValidationAttributes())
                .Attributes<string, object>(component.HtmlAttributes)
                .ToggleClass("input-validation-error", !component.IsValid());
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("textarea");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var item in events)
            {
                var eventHandler = item.Value as ClientHandlerDescriptor;
                var eventName = "data-" + item.Key;

                // Entries whose handler name is empty produce no attribute; for example key
                // "change" with handler "onChange" yields data-change="onChange".
                if (eventHandler.HandlerName.HasValue())
                {
                    html.Attribute(eventName, eventHandler.HandlerName);
                }
            }
        }
    }
}
