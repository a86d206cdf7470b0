namespace Kendo.Mvc.UI.Html
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The element of a single-value list widget: an input carrying its name, id and bound value,
    /// the validation attributes of its field and the error class when the field is invalid.
    /// </summary>
    public class DropDownListHtmlBuilderBase
    {
        public DropDownListHtmlBuilderBase(DropDownListBase component)
        {
            Component = component;
        }

        public DropDownListBase Component { get; private set; }

        public IHtmlNode Build()
        {
            var value = Component.GetValue<string>(Component.Value);

            return new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(new { name = Component.Name, id = Component.Id })
                .ToggleAttribute("value", value, !string.IsNullOrEmpty(value))
                .ToggleAttribute("disabled", "disabled", Component.Enabled == false)
                .Attributes(Component.GetUnobtrusiveValidationAttributes())
                .Attributes(Component.HtmlAttributes)
                .ToggleClass("input-validation-error", !Component.IsValid());
        }
    }
}
