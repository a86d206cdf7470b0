namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the id and fields of the diagram's shape model.
    /// </summary>
    public class DiagramShapeModelDescriptorFactory<TModel> : DataSourceModelDescriptorFactory<TModel>
        where TModel : class
    {
        public DiagramShapeModelDescriptorFactory(DiagramShapeModelDescriptor model)
            : base(model)
        {
        }
    }
}
