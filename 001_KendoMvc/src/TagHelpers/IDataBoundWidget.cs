namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A widget tag helper that a nested data source tag hands itself to.
    /// </summary>
    public interface IDataBoundWidget<T>
    {
        T Datasource { get; set; }
    }
}
