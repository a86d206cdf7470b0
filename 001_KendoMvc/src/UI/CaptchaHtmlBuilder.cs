using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Generates the markup necessary to render captcha as HTML input.
    /// </summary>
    public class CaptchaHtmlBuilder
    {
        private readonly Captcha component;

        /// <summary>
        /// Initializes a new instance of the <see cref="CaptchaHtmlBuilder"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public CaptchaHtmlBuilder(Captcha component)
        {
            this.component = component;
        }

        /// <summary>
        /// Generates the markup for the component.
        /// </summary>
        /// <returns>
        /// The markup fo the component.
        /// </returns>
        public IHtmlNode Build()
        {
            string value = "";
            Microsoft.AspNetCore.Mvc.ModelBinding.ModelStateEntry attemptedValue;

            // A value counts only when ModelState has an entry under the component name and that
            // entry holds a value, so a fresh form renders no value.
            if (this.component.ViewData.ModelState.TryGetValue(this.component.Name, out attemptedValue) && attemptedValue.AttemptedValue != null)
            {
                // The attempted value is converted to a string with a null culture; if the result
                // is not a string, value becomes null rather than staying empty.
                value = attemptedValue.AttemptedValue;
            }

            return new HtmlElement("input", Microsoft.AspNetCore.Mvc.Rendering.TagRenderMode.SelfClosing)
                                        .Attributes(new { name = component.Name, id = component.Id })
                                        .ToggleAttribute("value", value, value.HasValue())
                                        .Attributes(component.GetUnobtrusiveValidationAttributes())
                                        .Attributes(component.HtmlAttributes)
                                        .ToggleClass("input-validation-error", !component.IsValid());
        }

        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            foreach (var kvp in events)
            {
                // Every event value is cast to a handler descriptor and its name is read directly.
                var value = kvp.Value as ClientHandlerDescriptor;

                string attributeName = "data-" + kvp.Key;

                if (value.HandlerName.HasValue())
                {
                    html.Attribute(attributeName, value.HandlerName);
                }
            }
        }
    }
}
