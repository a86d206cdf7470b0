namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Renders the div the PromptBox client script turns into the widget.
    /// </summary>
    public class PromptBoxHtmlBuilder
    {
        private readonly PromptBox component;

        public PromptBoxHtmlBuilder(PromptBox component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            html.Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
