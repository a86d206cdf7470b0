/*
 * Builds the chat's root HTML element. It applies the component's HTML attributes and then its id.
 */
namespace Kendo.Mvc.UI
{
    public class ChatHtmlBuilder
    {
        private readonly Chat component;

        public ChatHtmlBuilder(Chat component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            IHtmlNode element = this.CreateElement();

            element.Attributes(this.component.HtmlAttributes)
                .Attribute("id", this.component.Id);

            return element;
        }

        /// <summary>
        /// Virtual, so a subclass can return a different element; Build then decorates that
        /// element.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
