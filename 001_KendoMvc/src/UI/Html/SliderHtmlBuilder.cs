/*
 * Renders a Slider as a single range input. The value comes from the attempted value if one is
 * present; otherwise it comes from the component's value, falling back to Min. The large step is
 * defaulted on the component before the attribute set is built.
 */
namespace Kendo.Mvc.UI.Html
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Defines the HTML building abilities of <see cref="Slider{T}"/>.
    /// </summary>
    public class SliderHtmlBuilder<T> : ISliderHtmlBuilder where T : struct, IComparable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SliderHtmlBuilder{T}" /> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public SliderHtmlBuilder(Slider<T> component)
        {
            Component = component;
        }

        /// <summary>
        /// Gets the component.
        /// </summary>
        /// <value>The component.</value>
        public Slider<T> Component
        {
            get;
            private set;
        }

        public IHtmlNode Build()
        {
            var converter = new Func<Object, T?>(val => new T?((T)Convert.ChangeType(val, typeof(T))));

            var attemptedValue = Component.GetAttemptedValue<T>();
            if (attemptedValue == null)
            {
                T? value = Component.GetValue(converter);

                // With no value, the slider starts at Min, for example 0 when Min is 0; if Min is
                // also unset, string.Format renders the null as an empty string.
                if (!value.HasValue)
                {
                    value = Component.Min;
                }

                // Unlike the numeric textbox, no component culture is consulted; the current
                // culture always decides the number format.
                CultureInfo culture = CultureInfo.CurrentCulture;

                attemptedValue = string.Format(culture, "{0}", value);
            }

            if (!Component.LargeStep.HasValue)
            {
                // Same default as the range slider: 5 converted to T, raised to SmallStep when
                // that is larger.
                Component.LargeStep = (T)Convert.ChangeType(5, typeof(T));
                if (Component.LargeStep.Value.CompareTo(Component.SmallStep) < 0)
                {
                    Component.LargeStep = Component.SmallStep;
                }
            }

            var inputAttr = new Dictionary<string, object>();
            FluentDictionary.For(inputAttr)
                .Add("type", "range")
                .Add("name", Component.Name)
                .Add("id", Component.Id)
                .Add("step", Component.SmallStep, () => Component.SmallStep.HasValue)
                .Add("min", Component.Min, () => Component.Min.HasValue)
                .Add("max", Component.Max, () => Component.Max.HasValue)
                .Add("value", attemptedValue, () => attemptedValue.HasValue());

            // Validation attributes and the user's HTML attributes are applied after the built
            // set.
            return new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(inputAttr)
                .Attributes(Component.GetUnobtrusiveValidationAttributes())
                .Attributes(Component.HtmlAttributes);
        }
    }
}
