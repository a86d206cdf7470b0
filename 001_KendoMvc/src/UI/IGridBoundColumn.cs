namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A column bound to a member of the model.
    /// </summary>
    public interface IGridBoundColumn : IGridColumn
    {
        string Member { get; }

        string Format { get; set; }

        bool Sortable { get; set; }

        bool Filterable { get; set; }

        bool Groupable { get; set; }

        bool Encoded { get; set; }
    }
}
