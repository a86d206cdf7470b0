namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the operator and value of a pivot filter on a member's captions.
    /// </summary>
    public class PivotDataSourceFilterStringDescriptorBuilder : IHideObjectMembers
    {
        private readonly FilterDescriptor filter;

        public PivotDataSourceFilterStringDescriptorBuilder(FilterDescriptor filter)
        {
            this.filter = filter;
        }

        public void IsEqualTo(string value) => Set(FilterOperator.IsEqualTo, value);

        public void IsNotEqualTo(string value) => Set(FilterOperator.IsNotEqualTo, value);

        public void StartsWith(string value) => Set(FilterOperator.StartsWith, value);

        public void EndsWith(string value) => Set(FilterOperator.EndsWith, value);

        public void Contains(string value) => Set(FilterOperator.Contains, value);

        public void DoesNotContain(string value) => Set(FilterOperator.DoesNotContain, value);

        /// <summary>
        /// The member's value is one of the comma-separated values.
        /// </summary>
        public void IsIn(string values) => Set(FilterOperator.IsContainedIn, values);

        private void Set(FilterOperator op, string value)
        {
            filter.Operator = op;
            filter.Value = value;
        }
    }
}
