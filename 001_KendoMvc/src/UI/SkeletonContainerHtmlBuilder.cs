/*
 * Renders the root markup of a SkeletonContainer component: Build gets a div from CreateElement
 * and sets the skeletoncontainer data-role, the component id and its HTML attributes.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SkeletonContainerHtmlBuilder
    {
        private readonly SkeletonContainer component;

        public SkeletonContainerHtmlBuilder(SkeletonContainer component)
        {
            this.component = component;
        }

        public IHtmlNode Build()
        {
            var html = CreateElement();

            html.Attribute("data-role", "skeletoncontainer")
                .Attribute("id", component.Id)
                .Attributes(component.HtmlAttributes);

            return html;
        }

        /// <summary>
        /// Subclasses can override this to change the root tag.
        /// </summary>
        protected virtual IHtmlNode CreateElement()
        {
            return new HtmlElement("div");
        }
    }
}
