/*
 * Builds a grid table whose colgroup holds one col for each column that is not hidden, in the
 * order given. It then runs each decorator on the finished table. The column data is kept as given
 * and enumerated anew on each CreateTable call.
 */
namespace Kendo.Mvc.UI.Html
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Builds a table whose first child is the colgroup, one col per visible column; a column's
    /// width goes into the col's style.
    /// </summary>
    public class GridTableBuilder : IGridTableBuilder
    {
        private readonly IEnumerable<GridColData> colsData;

        public GridTableBuilder(IEnumerable<GridColData> colsData)
        {
            this.colsData = colsData;
            Decorators = new List<IGridTableBuilderDecorator>();
        }

        public IList<IGridTableBuilderDecorator> Decorators { get; private set; }

        public IHtmlNode CreateTable()
        {
            var table = new HtmlElement("table");
            var colGroup = new HtmlElement("colgroup").AppendTo(table);

            foreach (var colData in colsData)
            {
                if (colData.Hidden)
                {
                    // Hidden columns get no col, so the number of cols matches the number of
                    // visible columns.
                    continue;
                }

                var col = new HtmlElement("col", TagRenderMode.SelfClosing).AppendTo(colGroup);

                if (colData.Width.HasValue())
                {
                    // A width such as "120px" becomes style="width:120px", while a column with no
                    // width leaves its col unstyled.
                    col.Attribute("style", "width:" + colData.Width);
                }
            }

            foreach (var decorator in Decorators)
            {
                decorator.Decorate(table);
            }

            return table;
        }
    }
}
