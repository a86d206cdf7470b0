/*
 * Renders the grid's smart box as one bare text input with no wrapper. A ref attribute and a
 * smartbox data-role mark it, and the inherited Text is used as both placeholder and title.
 */
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Html
{
    public class GridSmartBoxBuilder : GridButtonBuilderBase
    {
        public override IHtmlNode Create(object dataItem)
        {
            return new HtmlElement("input", TagRenderMode.SelfClosing)
                .Attribute("type", "text")
                .Attribute("ref-grid-smartbox-input", "")
                .Attribute("data-role", "smartbox")
                .AddClass("k-input-inner")
                .Attribute("autocomplete", "off")
                .Attribute("placeholder", Text)
                .Attribute("title", Text);
        }

        protected override string ButtonTagName => "input";
    }
}
