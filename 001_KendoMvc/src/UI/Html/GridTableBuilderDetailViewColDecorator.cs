namespace Kendo.Mvc.UI.Html
{
    using System.Linq;

    /// <summary>
    /// Adds the hierarchy column used by rows that expand into a detail template.
    /// </summary>
    internal class GridTableBuilderDetailViewColDecorator : IGridTableBuilderDecorator
    {
        private readonly bool hasDetails;

        public GridTableBuilderDetailViewColDecorator(bool hasDetails)
        {
            this.hasDetails = hasDetails;
        }

        public void Decorate(IHtmlNode table)
        {
            IHtmlNode colGroup = table.Children.FirstOrDefault();
            
            // Nothing is added when the table has no first child or there is no detail template.
            if (colGroup != null && this.hasDetails)
            {
                IHtmlNode column = CreateCol();

                // Inserted at index 0, so this col sits before the data cols; group cols are
                // inserted after it runs and go before it.
                colGroup.Children.Insert(0, column);
            }
        }

        private IHtmlNode CreateCol()
        {
            return new HtmlElement("col", Microsoft.AspNetCore.Mvc.Rendering.TagRenderMode.SelfClosing).AddClass("k-hierarchy-col");
        }
    }
}
