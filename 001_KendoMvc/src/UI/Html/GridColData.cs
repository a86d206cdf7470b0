namespace Kendo.Mvc.UI.Html
{
    /// <summary>
    /// What the colgroup of a grid table needs of one column.
    /// </summary>
    public class GridColData
    {
        public string Width { get; set; }

        public bool Hidden { get; set; }
    }
}
