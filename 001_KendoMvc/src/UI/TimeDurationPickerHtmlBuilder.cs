namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The builder that is used to render the Kendo TimeDurationPicker widget as an HTML element.
    /// </summary>
    public class TimeDurationPickerHtmlBuilder
    {
        private readonly TimeDurationPicker component;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeDurationPickerHtmlBuilder" /> class.
        /// </summary>
        /// <param name="component">The <see cref="TimeDurationPicker" /> instance that should be rendered.</param>
        public TimeDurationPickerHtmlBuilder(TimeDurationPicker component)
        {
            this.component = component;
        }

        /// <summary>
        /// Builds the HTML element which represents the component.
        /// </summary>
        public IHtmlNode  Build()
        {
            // GetAttemptedValue also sets component.Value to null whenever ModelState holds a
            // posted value for Name, so the posted text takes precedence over the model value.
            string attemptedValue = GetAttemptedValue(component);

            // The value attribute is written only when a posted value exists. With no ModelState
            // entry, or an empty one, it is left off.
            IHtmlNode html = CreateElement().Attribute("data-role", "timedurationpicker")
               .Attributes(new { name = component.Name, id = component.Id })
                .ToggleAttribute("value", attemptedValue, attemptedValue.HasValue())
                .Attributes(component.GetUnobtrusiveValidationAttributes())
                .Attributes(component.HtmlAttributes);  

            return html;
        }

        /// <summary>
        /// Creates a HTML element.
        /// </summary>
        /// <returns></returns>
        protected virtual IHtmlNode CreateElement()
        {
            // This is an input element, so the name, value and validation attributes go back with
            // the form post.
            return new HtmlElement("input", TagRenderMode.SelfClosing);
        }

        /// <summary>
        /// Adds the event attributes.
        /// </summary>
        /// <param name="html">The HTML.</param>
        /// <param name="events">The events.</param>
        protected virtual void AddEventAttributes(IHtmlNode html, IDictionary<string, object> events)
        {
            // Each event becomes a data-<key> attribute. For example, key "change" with handler
            // "onChange" gives data-change="onChange". Handlers without a name add nothing.
            foreach (var keyValue in events)
            {
                ClientHandlerDescriptor descriptor = keyValue.Value as ClientHandlerDescriptor;

                string attribute = "data-" + keyValue.Key;

                if (descriptor.HandlerName.HasValue())
                {
                    html.Attribute(attribute, descriptor.HandlerName);
                }
            }
        }

        private string GetAttemptedValue(TimeDurationPicker instance)
        {
            // get value from ModelState Value
            if (instance.ViewData.ModelState.TryGetValue(instance.Name, out Microsoft.AspNetCore.Mvc.ModelBinding.ModelStateEntry modelState) && modelState.AttemptedValue != null)
            {
                // set to null to ensure that the value from the ModelState will be used instead.
                instance.Value = null;

                // A null culture makes ConvertTo use the culture stored with the posted value.
                return modelState.AttemptedValue;
            }

            return null;
        }
    }
}
