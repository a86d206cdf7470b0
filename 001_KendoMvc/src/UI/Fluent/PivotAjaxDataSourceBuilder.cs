namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets a pivot data source that reads flat data through Ajax.
    /// </summary>
    public class PivotAjaxDataSourceBuilder<TModel> : PivotAjaxDataSourceBuilderBase<TModel, PivotAjaxDataSourceBuilder<TModel>>
        where TModel : class
    {
        public PivotAjaxDataSourceBuilder(PivotDataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
            : base(dataSource, viewContext, urlGenerator)
        {
        }
    }
}
