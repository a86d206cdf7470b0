namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A widget tag helper that takes a data source tag helper of type <typeparamref name="T"/>
    /// nested in it as its data source.
    /// </summary>
    public interface IDataBoundWidget<T>
    {
        T Datasource { get; set; }
    }
}
