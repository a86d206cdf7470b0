namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the id and fields of the diagram's connection model.
    /// </summary>
    public class DiagramConnectionModelDescriptorFactory<TModel> : DataSourceModelDescriptorFactory<TModel>
        where TModel : class
    {
        public DiagramConnectionModelDescriptorFactory(DiagramConnectionModelDescriptor model)
            : base(model)
        {
        }
    }
}
