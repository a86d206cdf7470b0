namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets a data source that reads and edits through Ajax requests in the DataSourceRequest format.
    /// </summary>
    public class AjaxDataSourceBuilder<TModel> : FilterableAjaxDataSourceBuilder<TModel, AjaxDataSourceBuilder<TModel>>
        where TModel : class
    {
        public AjaxDataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
            : base(dataSource, viewContext, urlGenerator)
        {
        }
    }
}
