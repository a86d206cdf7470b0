/*
 * Each method writes one setting straight onto the field descriptor that AddField returned, so
 * changes show in the model without a further step. Later calls overwrite earlier ones.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets one field of a data source's model.
    /// </summary>
    public class DataSourceModelFieldDescriptorBuilder : IHideObjectMembers
    {
        private readonly ModelFieldDescriptor field;

        public DataSourceModelFieldDescriptorBuilder(ModelFieldDescriptor field)
        {
            this.field = field;
        }

        public DataSourceModelFieldDescriptorBuilder Editable(bool value)
        {
            field.IsEditable = value;
            return this;
        }

        public DataSourceModelFieldDescriptorBuilder DefaultValue(object value)
        {
            field.DefaultValue = value;
            return this;
        }

        public DataSourceModelFieldDescriptorBuilder From(string member)
        {
            field.From = member;
            return this;
        }
    }
}
