/*
 * Fluent builder for a grid template column that writes into the wrapped column and returns
 * itself, so calls chain; the client template comes either as a raw string or from a template
 * builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Linq.Expressions;
    
    using Kendo.Mvc.Infrastructure;

    public class GridTemplateColumnBuilder<T> :
         GridColumnBuilder<IGridTemplateColumn<T>, GridTemplateColumnBuilder<T>>
        where T : class
    {
        public GridTemplateColumnBuilder(IGridTemplateColumn<T> column) : base(column)
        {
        }

        public virtual GridTemplateColumnBuilder<T> ClientTemplate(string value)
        {
            Column.ClientTemplate = value;
            return this;
        }

        public virtual GridTemplateColumnBuilder<T> ClientTemplate<TModel>(TemplateBuilder<TModel> templateBuilder)
        {
            // The builder is rendered to a string here, and that string is stored in
            // ClientTemplateHandler, not in ClientTemplate.
            Column.ClientTemplateHandler = templateBuilder.ToHtmlString();

            return this;
        }
    }
}
