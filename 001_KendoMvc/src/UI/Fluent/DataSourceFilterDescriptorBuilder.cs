/*
 * Collects conditions on one member into a composite filter that the factory creates. Every
 * operator method adds a new FilterDescriptor for that member to the composite's list and returns
 * the same builder, so conditions chain. And() and Or() set the composite's join operator.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds conditions on one member to a composite filter: each operator method adds one;
    /// And()/Or() set how they are joined.
    /// </summary>
    public class DataSourceFilterDescriptorBuilder : IHideObjectMembers
    {
        private readonly CompositeFilterDescriptor composite;
        private readonly string member;

        public DataSourceFilterDescriptorBuilder(CompositeFilterDescriptor composite, string member)
        {
            this.composite = composite;
            this.member = member;
        }

        public DataSourceFilterDescriptorBuilder And()
        {
            // The operator applies to the whole composite, to conditions added before as well as
            // after, and the last And() or Or() call wins. For example,
            // Add("Price").IsGreaterThan(10).Or().IsLessThan(5) joins both conditions with Or.
            composite.LogicalOperator = FilterCompositionLogicalOperator.And;
            return this;
        }

        public DataSourceFilterDescriptorBuilder Or()
        {
            composite.LogicalOperator = FilterCompositionLogicalOperator.Or;
            return this;
        }

        public DataSourceFilterDescriptorBuilder IsEqualTo(object value) => Add(FilterOperator.IsEqualTo, value);

        public DataSourceFilterDescriptorBuilder IsNotEqualTo(object value) => Add(FilterOperator.IsNotEqualTo, value);

        public DataSourceFilterDescriptorBuilder IsLessThan(object value) => Add(FilterOperator.IsLessThan, value);

        public DataSourceFilterDescriptorBuilder IsLessThanOrEqualTo(object value) => Add(FilterOperator.IsLessThanOrEqualTo, value);

        public DataSourceFilterDescriptorBuilder IsGreaterThan(object value) => Add(FilterOperator.IsGreaterThan, value);

        public DataSourceFilterDescriptorBuilder IsGreaterThanOrEqualTo(object value) => Add(FilterOperator.IsGreaterThanOrEqualTo, value);

        public DataSourceFilterDescriptorBuilder StartsWith(string value) => Add(FilterOperator.StartsWith, value);

        public DataSourceFilterDescriptorBuilder EndsWith(string value) => Add(FilterOperator.EndsWith, value);

        public DataSourceFilterDescriptorBuilder Contains(string value) => Add(FilterOperator.Contains, value);

        public DataSourceFilterDescriptorBuilder DoesNotContain(string value) => Add(FilterOperator.DoesNotContain, value);

        /// <summary>
        /// Operators that test the member on its own pass a null value.
        /// </summary>
        public DataSourceFilterDescriptorBuilder IsNull() => Add(FilterOperator.IsNull, null);

        public DataSourceFilterDescriptorBuilder IsNotNull() => Add(FilterOperator.IsNotNull, null);

        public DataSourceFilterDescriptorBuilder IsEmpty() => Add(FilterOperator.IsEmpty, null);

        public DataSourceFilterDescriptorBuilder IsNotEmpty() => Add(FilterOperator.IsNotEmpty, null);

        private DataSourceFilterDescriptorBuilder Add(FilterOperator op, object value)
        {
            // Conditions are only appended, never merged: IsEqualTo(1).IsEqualTo(1) yields two
            // identical descriptors. The factory starts each composite with And, so without Or()
            // the conditions are joined with And.
            composite.FilterDescriptors.Add(new FilterDescriptor(member, op, value));
            return this;
        }
    }
}
