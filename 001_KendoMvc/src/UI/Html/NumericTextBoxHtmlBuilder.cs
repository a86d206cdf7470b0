/*
 * Renders a NumericTextBox as a text input. Its value attribute comes from the attempted value if
 * one exists; otherwise it comes from the component's value, formatted in the component's culture.
 */
namespace Kendo.Mvc.UI.Html
{
    using System;
    using System.Globalization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the HTML building abilities of <see cref="NumericTextBox{T}"/>
    /// </summary>
    public class NumericTextBoxHtmlBuilder<T> where T : struct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxHtmlBuilder{T}" /> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public NumericTextBoxHtmlBuilder(NumericTextBox<T> component)
        {
            Component = component;
        }

        /// <summary>
        /// Gets the component.
        /// </summary>
        /// <value>The component.</value>
        public NumericTextBox<T> Component { get; private set; }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        public IHtmlNode Build()
        {
            // Converts a raw value to T with Convert.ChangeType; a value that cannot be converted
            // makes ChangeType throw.
            var converter = new Func<Object, T?>(val => (((T)Convert.ChangeType(val, typeof(T))).AsNullable()));

            var attemptedValue = Component.GetAttemptedValue<T>();
            
            // An attempted value is used as it is and skips formatting; the component's own value
            // is read only when the attempted value is null.
            if (attemptedValue == null)
            {
                var value = Component.GetValue(converter);

                if (value.HasValue)
                {
                    CultureInfo culture = CultureInfo.CurrentCulture;
                    
                    // A set Culture overrides the current culture, so 1234.5 with "de-DE" formats
                    // as "1234,5". An unknown culture name makes the CultureInfo constructor
                    // throw.
                    if (Component.Culture.HasValue())
                    {
                        culture = new CultureInfo(Component.Culture);
                    }

                    attemptedValue = string.Format(culture, "{0}", value);
                }
            }

            // The value attribute is written only when some text was found, so an empty model
            // renders an input with no value.
            return new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(new { Component.Name, Component.Id, type = "text" })
                .ToggleAttribute("value", attemptedValue, attemptedValue.HasValue())
                .Attributes(Component.GetUnobtrusiveValidationAttributes())
                .Attributes(Component.HtmlAttributes)
                .ToggleClass("input-validation-error", !Component.IsValid());
        }
    }
}
