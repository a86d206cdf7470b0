namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The element of a color gradient: an input carrying the name, id and value.
    /// </summary>
    public class ColorGradientHtmlBuilder
    {
        private readonly ColorGradient component;

        public ColorGradientHtmlBuilder(ColorGradient component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            return new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attribute("id", component.Id)
                .Attribute("name", component.Name)
                .ToggleAttribute("value", component.Value, !string.IsNullOrEmpty(component.Value))
                .Attributes(component.HtmlAttributes);
        }
    }
}
