namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// The empty toolbar item that pushes the following tools to the far end.
    /// </summary>
    public class GridSpacerBuilder : GridButtonBuilderBase
    {
        public override IHtmlNode Create(object dataItem)
        {
            return new HtmlElement("span").AddClass("k-spacer");
        }

        protected override string ButtonTagName => "span";
    }
}
