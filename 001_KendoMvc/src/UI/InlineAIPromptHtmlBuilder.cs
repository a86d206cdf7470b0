namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Renders the div the InlineAIPrompt client script attaches to, marked by data-role "inlineaiprompt".
    /// </summary>
    public class InlineAIPromptHtmlBuilder
    {
        private readonly InlineAIPrompt component;

        public InlineAIPromptHtmlBuilder(InlineAIPrompt component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            html.Attribute("data-role", "inlineaiprompt")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
