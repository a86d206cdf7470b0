namespace Kendo.Mvc.UI.Html
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// Defines the HTML building abilities of <see cref="MultiSelect"/>
    /// </summary>
    public class MultiSelectHtmlBuilder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectHtmlBuilder"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public MultiSelectHtmlBuilder(MultiSelect component)
        {
            Component = component;
        }

        /// <summary>
        /// Gets the component.
        /// </summary>
        /// <value>The component.</value>
        public MultiSelect Component
        {
            get;
            private set;
        }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        public IHtmlNode Build()
        {
            // The multiple attribute lets the select post several values under one name. Only the
            // empty select is produced here, with no option elements.
            return new HtmlElement("select", TagRenderMode.Normal)
                .Attributes(new { Component.Name, Component.Id, multiple = "multiple" })
                .Attributes(Component.GetUnobtrusiveValidationAttributes())
                .ToggleAttribute("disabled", "disabled", Component.Enabled == false)
                .Attributes(Component.HtmlAttributes)
                .ToggleClass("input-validation-error", !Component.IsValid());
        }
    }
}
