namespace Kendo.Mvc.UI.Html
{
    using System.Collections.Generic;

    /// <summary>
    /// Writes a td with the column's attributes; derived builders append the cell's content.
    /// </summary>
    public class GridDataCellBuilderBase : IGridDataCellBuilder
    {
        public IDictionary<string, object> HtmlAttributes { get; } = new Dictionary<string, object>();

        public IHtmlNode CreateCell(object dataItem)
        {
            var td = new HtmlElement("td").Attributes(HtmlAttributes);

            AppendCellContent(td, dataItem);

            return td;
        }

        /// <summary>
        /// The plain cell stays empty.
        /// </summary>
        protected virtual void AppendCellContent(IHtmlNode td, object dataItem)
        {
        }
    }
}
