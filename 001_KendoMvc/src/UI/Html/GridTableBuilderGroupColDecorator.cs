/*
 * Adds one col element with the k-group-col class to the front of a grid table's first child, once
 * per grouping level.
 */
namespace Kendo.Mvc.UI.Html
{
    using System.Linq;

    internal class GridTableBuilderGroupColDecorator : IGridTableBuilderDecorator
    {
        private readonly int groupCount;

        public GridTableBuilderGroupColDecorator(int groupCount)
        {
            this.groupCount = groupCount;
        }

        public void Decorate(IHtmlNode table)
        {
            IHtmlNode colGroup = table.Children.FirstOrDefault();
            
            if (colGroup != null)
            {
                // Each insert goes to index 0, so new cols stack ahead of earlier ones and ahead
                // of any hierarchy col. A count of zero adds nothing. With 2 groups and a detail
                // col, the order is group, group, hierarchy, then data cols.
                for (int i = 0; i < this.groupCount; i++)
                {
                    IHtmlNode column = CreateCol();

                    colGroup.Children.Insert(0, column);
                }
            }
        }

        private IHtmlNode CreateCol()
        {
            return new HtmlElement("col", Microsoft.AspNetCore.Mvc.Rendering.TagRenderMode.SelfClosing).AddClass("k-group-col");
        }
    }
}
