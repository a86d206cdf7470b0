/*
 * Sets the direction of the SortDescriptor the factory added. The methods return void, so the
 * direction call ends the chain, and the last one made wins.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the direction of one sort.
    /// </summary>
    public class DataSourceSortDescriptorBuilder : IHideObjectMembers
    {
        private readonly SortDescriptor descriptor;

        public DataSourceSortDescriptorBuilder(SortDescriptor descriptor)
        {
            this.descriptor = descriptor;
        }

        public void Ascending()
        {
            descriptor.SortDirection = ListSortDirection.Ascending;
        }

        public void Descending()
        {
            descriptor.SortDirection = ListSortDirection.Descending;
        }
    }
}
