/*
 * Produces a toolbar separator, an empty div with a separator role; the data item is ignored.
 */
namespace Kendo.Mvc.UI.Html
{
    public class GridSeparatorBuilder : GridButtonBuilderBase
    {
        public override IHtmlNode Create(object dataItem)
        {
            return new HtmlElement("div")
                .AddClass("k-separator")
                .Attribute("role", "separator");
        }

        protected override string ButtonTagName => "div";
    }
}
