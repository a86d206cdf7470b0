/*
 * Sets the schema's Data, Total and Errors strings and fills its model through a
 * DataSourceModelDescriptorFactory.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Sets where the client finds the parts of a server answer, and the model.
    /// </summary>
    public class DataSourceSchemaBuilder<TModel> : IHideObjectMembers where TModel : class
    {
        private readonly DataSourceSchema schema;

        public DataSourceSchemaBuilder(DataSourceSchema schema)
        {
            this.schema = schema;
        }

        public DataSourceSchemaBuilder<TModel> Data(string data)
        {
            schema.Data = data;
            return this;
        }

        public DataSourceSchemaBuilder<TModel> Total(string total)
        {
            schema.Total = total;
            return this;
        }

        public DataSourceSchemaBuilder<TModel> Errors(string errors)
        {
            schema.Errors = errors;
            return this;
        }

        public DataSourceSchemaBuilder<TModel> Model(Action<DataSourceModelDescriptorFactory<TModel>> configurator)
        {
            // A ModelDescriptor for TModel is created only when none exists. Several Model calls,
            // or a model set earlier, therefore edit the same descriptor instead of starting over.
            schema.Model = schema.Model ?? new ModelDescriptor(typeof(TModel));
            configurator(new DataSourceModelDescriptorFactory<TModel>(schema.Model));
            return this;
        }
    }
}
