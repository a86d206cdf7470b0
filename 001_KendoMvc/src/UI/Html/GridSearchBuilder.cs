/*
 * Builds the grid toolbar's search box: a span with the searchbox, input and grid-search classes
 * wraps a Search icon and then a text input. The input's placeholder and title both take the
 * inherited Text, and autocomplete is turned off.
 */
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Html
{
    public class GridSearchBuilder : GridButtonBuilderBase
    {
        public override IHtmlNode Create(object dataItem)
        {
            var toolbarSearchbox = new HtmlElement("span")
                .AddClass("k-searchbox", "k-input", "k-grid-search");

            new IconBuilder().CreateIcon("Search", "span", null, "Grid")
                .AddClass("k-input-icon")
                .AppendTo(toolbarSearchbox);

            new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attribute("type", "text")
                .AddClass("k-input-inner")
                .Attribute("autocomplete", "off")
                .Attribute("placeholder", Text)
                .Attribute("title", Text)
                .AppendTo(toolbarSearchbox);

            return toolbarSearchbox;
        }

        /// <summary>
        /// This names input, the inner element, not the span that wraps it.
        /// </summary>
        protected override string ButtonTagName => "input";
    }
}
