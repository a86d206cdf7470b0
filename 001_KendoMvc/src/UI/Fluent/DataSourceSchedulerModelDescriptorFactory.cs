namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the id and fields of a scheduler's event model.
    /// </summary>
    public class DataSourceSchedulerModelDescriptorFactory<TModel> : DataSourceModelDescriptorFactory<TModel>
        where TModel : class
    {
        public DataSourceSchedulerModelDescriptorFactory(SchedulerModelDescriptor model)
            : base(model)
        {
        }
    }
}
