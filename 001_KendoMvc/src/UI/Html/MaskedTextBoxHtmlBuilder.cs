namespace Kendo.Mvc.UI.Html
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Defines the HTML building abilities of <see cref="MaskedTextBox"/>.
    /// </summary>
    public class MaskedTextBoxHtmlBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MaskedTextBoxHtmlBuilder" /> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public MaskedTextBoxHtmlBuilder(MaskedTextBox component)
        {
            Component = component;
        }

        /// <summary>
        /// Gets the component.
        /// </summary>
        /// <value>The component.</value>
        public MaskedTextBox Component
        {
            get;
            private set;
        }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        public IHtmlNode Build()
        {
            // The value is written back to the component. A value found under Name replaces the
            // configured one.
            Component.Value = Component.GetValue<string>(Component.Name, Component.Value);

            // Value is emitted only when non-empty. HtmlAttributes are applied after the generated
            // attributes, and the error class is added when validation fails.
            return new HtmlElement("input", TagRenderMode.SelfClosing)
                    .Attributes(new { Component.Name, Component.Id })
                    .ToggleAttribute("value", Component.Value, Component.Value.HasValue())
                    .Attributes(Component.GetUnobtrusiveValidationAttributes())
                    .ToggleAttribute("disabled", "disabled", !Component.Enabled)
                    .Attributes(Component.HtmlAttributes)
                    .ToggleClass("input-validation-error", !Component.IsValid());
        }
    }
}
