/*
 * Lets a caller choose how a data source gets its data. Ajax() and Custom() return new builders
 * over the same DataSource, while BindTo stores the items directly.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Chooses how a widget's data source reaches its data: Ajax, a custom client type, or items
    /// given inline.
    /// </summary>
    public class DataSourceBuilder<TModel> : IHideObjectMembers where TModel : class
    {
        protected readonly DataSource dataSource;
        protected readonly ViewContext viewContext;
        protected readonly IUrlGenerator urlGenerator;

        public DataSourceBuilder(DataSource dataSource, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.dataSource = dataSource;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
        }

        public AjaxDataSourceBuilder<TModel> Ajax()
        {
            return new AjaxDataSourceBuilder<TModel>(dataSource, viewContext, urlGenerator);
        }

        public CustomDataSourceBuilder<TModel> Custom()
        {
            // Creating the custom builder already sets the source's type to custom, so calling
            // Custom() changes the type even if the returned builder is never used.
            return new CustomDataSourceBuilder<TModel>(dataSource, viewContext, urlGenerator);
        }

        public DataSourceBuilder<TModel> BindTo(IEnumerable<TModel> data)
        {
            // Only the reference is stored; the sequence is not enumerated here.
            dataSource.Data = data;
            return this;
        }
    }
}
