/*
 * Fills a ModelDescriptor with its id member and its fields. Members are named either by a string
 * or by a lambda, which MemberWithoutInstance turns into a member name.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets a data source's model: the id member and the fields' settings.
    /// </summary>
    public class DataSourceModelDescriptorFactory<TModel> : IHideObjectMembers where TModel : class
    {
        protected readonly ModelDescriptor model;

        public DataSourceModelDescriptorFactory(ModelDescriptor model)
        {
            this.model = model;
        }

        public void Id<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            // Each call overwrites the id, so only the last one counts.
            model.Id = expression.MemberWithoutInstance();
        }

        public void Id(string memberName)
        {
            model.Id = memberName;
        }

        public DataSourceModelFieldDescriptorBuilder Field<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            // The field's type comes from the lambda's result type TValue. The descriptor that
            // AddField returns is wrapped so its settings can be chained.
            return new DataSourceModelFieldDescriptorBuilder(model.AddField(expression.MemberWithoutInstance(), typeof(TValue)));
        }

        public DataSourceModelFieldDescriptorBuilder Field(string memberName, Type memberType)
        {
            return new DataSourceModelFieldDescriptorBuilder(model.AddField(memberName, memberType));
        }
    }
}
