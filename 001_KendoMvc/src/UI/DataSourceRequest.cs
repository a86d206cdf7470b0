namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// What a data source asks of the server: a page, sorts, filters, groups and aggregates.
    /// A page size of 0 asks for every item.
    /// </summary>
    public class DataSourceRequest
    {
        public DataSourceRequest()
        {
            Page = 1;
            Sorts = new List<SortDescriptor>();
            Filters = new List<IFilterDescriptor>();
            Groups = new List<GroupDescriptor>();
            Aggregates = new List<AggregateDescriptor>();
        }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public IList<SortDescriptor> Sorts { get; set; }

        public IList<IFilterDescriptor> Filters { get; set; }

        public IList<GroupDescriptor> Groups { get; set; }

        public IList<AggregateDescriptor> Aggregates { get; set; }
    }
}
