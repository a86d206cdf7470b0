/*
 * Renders the text input that the rating widget is built on. Build makes a self-closing input with
 * the component's name, id and type "text", then adds the unobtrusive validation attributes and
 * the component's HtmlAttributes. When the component fails validation, Build also adds the
 * input-validation-error class.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    public class RatingHtmlBuilder
    {
        private readonly Rating component;

        public RatingHtmlBuilder(Rating component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            // SelfClosing mode renders the input as a single void tag with no closing tag.
            var inputElement = new HtmlElement("input", TagRenderMode.SelfClosing);

            // Attributes are added in this order: first name, id and type from the anonymous
            // object, then the validation attributes, then the component's HtmlAttributes.
            inputElement.Attributes(new
            {
                name = component.Name,
                id = component.Id,
                type = "text"
            })
            .Attributes(WidgetExtensions.GetUnobtrusiveValidationAttributes(component))
            .Attributes(component.HtmlAttributes)
            .ToggleClass("input-validation-error", !WidgetExtensions.IsValid(component));

            return inputElement;
        }

        /// <summary>
        /// Overridable element factory that returns a plain input.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("input");
        }

        /// <summary>
        /// Each event becomes a data- attribute named after its key and holding the handler name;
        /// for example, "change" gives data-change. Entries with no handler name are skipped.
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
