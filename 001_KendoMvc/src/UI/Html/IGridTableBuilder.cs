namespace Kendo.Mvc.UI.Html
{
    using System.Collections.Generic;

    /// <summary>
    /// Builds a grid table with its colgroup; the decorators change the table after it is built.
    /// </summary>
    public interface IGridTableBuilder
    {
        IList<IGridTableBuilderDecorator> Decorators { get; }

        IHtmlNode CreateTable();
    }
}
