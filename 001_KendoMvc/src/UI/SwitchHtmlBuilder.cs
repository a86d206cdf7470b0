namespace Kendo.Mvc.UI
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Renders the checkbox input that the client-side Switch is created from. The input posts
    /// "true" when checked.
    /// </summary>
    public class SwitchHtmlBuilder
    {
        private readonly Switch component;

        public SwitchHtmlBuilder(Switch component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            return new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attributes(component.HtmlAttributes)
                .Attribute("id", component.Id)
                .Attribute("name", component.Name)
                .Attribute("type", "checkbox")
                .Attribute("value", "true")
                .ToggleAttribute("checked", "checked", component.Checked);
        }
    }
}
