namespace Kendo.Mvc.UI.Html
{
    using System.Collections.Generic;

    /// <summary>
    /// Creates the builders of a server-rendered grid's tables.
    /// </summary>
    public interface IGridTableBulderFactory
    {
        IGridTableBuilder CreateTableBuilder(IEnumerable<GridColData> colsData);

        IGridTableBuilder CreateDecoratedTableBuilder(IEnumerable<GridColData> colsData, GridRenderingData renderingData);
    }
}
