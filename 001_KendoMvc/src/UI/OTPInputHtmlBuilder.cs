/*
 * Builds the server-side HTML for the OTPInput widget: Build asks the overridable CreateElement
 * for an input element, then stamps it with the otpinput role, the component's Id and its
 * HtmlAttributes.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>	
    /// Represents the server-side Html builder for the OTPInput component.	
    /// </summary>	
    public class OTPInputHtmlBuilder
    {
        private readonly OTPInput component;

        public OTPInputHtmlBuilder(OTPInput component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode html = CreateElement();

            html
                .Attribute("data-role", "otpinput")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// Overridable so a subclass can render a different root tag; Build adds its attributes to
        /// whatever node this returns.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("input");
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var @event in events)
            {
                var handler = @event.Value as ClientHandlerDescriptor;
                // Each event key becomes a data- attribute, so an event named "change" yields
                // "data-change".
                var attributeName = String.Format("data-{0}", @event.Key);

                // Only handlers whose HandlerName passes HasValue are written; other events add no
                // attribute.
                if (handler.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, handler.HandlerName);
                }
            }
        }
    }
}
