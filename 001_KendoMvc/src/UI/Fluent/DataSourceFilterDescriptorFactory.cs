namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Adds the initial filters of a data source. Each Add starts a composite (joined with And
    /// unless Or is chosen) that holds the conditions set on one member.
    /// </summary>
    public class DataSourceFilterDescriptorFactory<TModel> : IHideObjectMembers where TModel : class
    {
        private readonly IList<IFilterDescriptor> descriptors;

        public DataSourceFilterDescriptorFactory(IList<IFilterDescriptor> descriptors)
        {
            this.descriptors = descriptors;
        }

        public DataSourceFilterDescriptorBuilder Add<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            return Add(expression.MemberWithoutInstance());
        }

        public DataSourceFilterDescriptorBuilder Add(string memberName)
        {
            var composite = new CompositeFilterDescriptor { LogicalOperator = FilterCompositionLogicalOperator.And };
            descriptors.Add(composite);
            return new DataSourceFilterDescriptorBuilder(composite, memberName);
        }
    }
}
