/*
 * Appends sort descriptors to the list it is given, ascending by default, and returns a builder
 * for changing each one's direction.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Adds the initial sorts of a data source, each ascending until told otherwise.
    /// </summary>
    public class DataSourceSortDescriptorFactory<TModel> : IHideObjectMembers where TModel : class
    {
        private readonly IList<SortDescriptor> descriptors;

        public DataSourceSortDescriptorFactory(IList<SortDescriptor> descriptors)
        {
            this.descriptors = descriptors;
        }

        public DataSourceSortDescriptorBuilder Add<TValue>(Expression<Func<TModel, TValue>> expression)
        {
            return Add(expression.MemberWithoutInstance());
        }

        public DataSourceSortDescriptorBuilder Add(string memberName)
        {
            var descriptor = new SortDescriptor(memberName, ListSortDirection.Ascending);
            // Nothing checks for duplicates: sorting the same member twice adds two descriptors.
            // The list keeps call order.
            descriptors.Add(descriptor);
            return new DataSourceSortDescriptorBuilder(descriptor);
        }
    }
}
