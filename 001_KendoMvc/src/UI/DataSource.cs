/*
 * Keeps a data source's settings, answers a request over inline items, and writes the client
 * options. Process first fills the request's empty parts from this object's own lists and paging,
 * then runs ToDataSourceResult over Data and replaces Data, Total and AggregateResults with the
 * answer. Serialize should run after Process, because what it writes under "data" depends on
 * whether Data still holds the raw items or the answered page. The static Sort and Filter helpers
 * turn descriptors into the client's JSON shape, and Filter calls itself for nested composites.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// The data source settings a widget holds: its type, transport, schema, the operations it
    /// leaves to the server, the initial sorts, groups, filters and aggregates, events, and data
    /// given inline.
    /// </summary>
    public class DataSource : JsonObject
    {
        /// <summary>
        /// Every collection is created here and has a private setter, so Serialize can read Count
        /// without null checks. Type stays null, so no "type" is written until one is set.
        /// </summary>
        public DataSource()
        {
            Transport = new Transport();
            Schema = new DataSourceSchema();
            Events = new Dictionary<string, object>();
            OrderBy = new List<SortDescriptor>();
            Groups = new List<GroupDescriptor>();
            Filters = new List<IFilterDescriptor>();
            Aggregates = new List<AggregateDescriptor>();
        }

        public DataSourceType? Type { get; set; }

        /// <summary>
        /// The client type written when <see cref="Type"/> is Custom.
        /// </summary>
        public string CustomType { get; set; }

        public Transport Transport { get; private set; }

        public DataSourceSchema Schema { get; private set; }

        public IDictionary<string, object> Events { get; private set; }

        public IList<SortDescriptor> OrderBy { get; private set; }

        public IList<GroupDescriptor> Groups { get; private set; }

        public IList<IFilterDescriptor> Filters { get; private set; }

        public IList<AggregateDescriptor> Aggregates { get; private set; }

        /// <summary>
        /// Items given inline (from BindTo or ViewData); they are written into the client options.
        /// </summary>
        public IEnumerable Data { get; set; }

        public int Total { get; set; }

        public IEnumerable<AggregateResult> AggregateResults { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }

        public bool ServerPaging { get; set; }

        public bool ServerSorting { get; set; }

        public bool ServerFiltering { get; set; }

        public bool ServerGrouping { get; set; }

        public bool ServerAggregates { get; set; }

        public bool? Batch { get; set; }

        public bool? AutoSync { get; set; }

        /// <summary>
        /// True when the client does every operation itself.
        /// </summary>
        public bool IsClientOperationMode
        {
            // Any single server flag makes this false. For example, ServerSorting alone set to
            // true gives false, even though paging and filtering are still done by the client.
            get { return !(ServerPaging || ServerSorting || ServerFiltering || ServerGrouping || ServerAggregates); }
        }

        /// <summary>
        /// Makes the schema's model from the members of the item type.
        /// </summary>
        public void ModelType(Type modelType)
        {
            Schema.Model = new ModelDescriptor(modelType);
        }

        /// <summary>
        /// Completes the request with the data source's own sorts, groups, filters, aggregates and
        /// page where it has none, and, when <paramref name="processData"/>, answers it over the
        /// inline <see cref="Data"/>, which then holds the answer's items (or groups) and total.
        /// </summary>
        public void Process(DataSourceRequest request, bool processData)
        {
            // The request's own values win. The data source's lists are assigned by reference, so
            // afterwards the request and this object share the same list objects.
            if (request.Sorts == null || request.Sorts.Count == 0)
            {
                request.Sorts = OrderBy;
            }

            if (request.Groups == null || request.Groups.Count == 0)
            {
                request.Groups = Groups;
            }

            if (request.Filters == null || request.Filters.Count == 0)
            {
                request.Filters = Filters;
            }

            if (request.Aggregates == null || request.Aggregates.Count == 0)
            {
                request.Aggregates = Aggregates;
            }

            // Runs only when the request names no page size and server paging is on. A Page of 0
            // becomes 1 through Math.Max, so Page 0 with PageSize 10 asks for page 1 of size 10.
            // With server paging off, PageSize stays 0, which asks for every item.
            if (request.PageSize == 0 && ServerPaging)
            {
                request.PageSize = PageSize;
                request.Page = Math.Max(Page, 1);
            }

            // After this block, Data holds the answered page (or its groups) instead of the
            // original items.
            if (processData && Data != null)
            {
                var result = Data.ToDataSourceResult(request);
                Data = result.Data;
                Total = result.Total;
                AggregateResults = result.AggregateResults;
            }
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Type.HasValue)
            {
                // Ajax becomes "aspnetmvc-ajax" and Server becomes "aspnetmvc-server". Any other
                // value, such as Custom, uses CustomType, and an empty CustomType writes no "type"
                // at all.
                var type = Type == DataSourceType.Ajax ? "aspnetmvc-ajax" : Type == DataSourceType.Server ? "aspnetmvc-server" : CustomType;
                if (!string.IsNullOrEmpty(type))
                {
                    json["type"] = type;
                }
            }

            var transport = Transport.ToJson();
            if (transport.Count > 0)
            {
                json["transport"] = transport;
            }

            // For every type except Ajax, the items are written as they are. Total and
            // AggregateResults are sent only with the Ajax shape.
            if (Data != null)
            {
                // The Ajax type reads its answer in the shape of DataSourceResult.
                json["data"] = Type == DataSourceType.Ajax
                    ? new Dictionary<string, object> { { "Data", Data }, { "Total", Total }, { "AggregateResults", AggregateResults } }
                    : (object)Data;
            }

            // A Page or PageSize of 0 or less is left out, so the client keeps its own default.
            if (Page > 0)
            {
                json["page"] = Page;
            }

            if (PageSize > 0)
            {
                json["pageSize"] = PageSize;
            }

            // Each server flag is written only when true; false is omitted rather than sent.
            WriteFlag(json, "serverPaging", ServerPaging);
            WriteFlag(json, "serverSorting", ServerSorting);
            WriteFlag(json, "serverFiltering", ServerFiltering);
            WriteFlag(json, "serverGrouping", ServerGrouping);
            WriteFlag(json, "serverAggregates", ServerAggregates);

            if (Batch.HasValue)
            {
                json["batch"] = Batch.Value;
            }

            if (AutoSync.HasValue)
            {
                json["autoSync"] = AutoSync.Value;
            }

            if (OrderBy.Count > 0)
            {
                json["sort"] = OrderBy.Select(Sort).ToList();
            }

            if (Groups.Count > 0)
            {
                // Each group is written in the same field-and-dir shape as a sort. When aggregates
                // exist, every group also gets the full aggregate list that goes under the
                // top-level "aggregate" key.
                json["group"] = Groups.Select(g =>
                {
                    var group = Sort(g);
                    if (Aggregates.Count > 0)
                    {
                        group["aggregates"] = AggregateList();
                    }
                    return group;
                }).ToList();
            }

            if (Aggregates.Count > 0)
            {
                json["aggregate"] = AggregateList();
            }

            if (Filters.Count > 0)
            {
                // The top-level filters go out as one composite object with "logic" and a nested
                // "filters" list, not as a bare array.
                json["filter"] = Filter(new CompositeFilterDescriptor { FilterDescriptors = Filters });
            }

            var schema = Schema.ToJson();
            if (schema.Count > 0)
            {
                json["schema"] = schema;
            }

            json.Merge(Events);
        }

        private static void WriteFlag(IDictionary<string, object> json, string key, bool value)
        {
            if (value)
            {
                json[key] = true;
            }
        }

        /// <summary>
        /// Any direction other than Descending writes "asc". For example, Member "Name" sorted
        /// Descending gives { field: "Name", dir: "desc" }.
        /// </summary>
        internal static IDictionary<string, object> Sort(SortDescriptor sort)
        {
            return new Dictionary<string, object>
            {
                { "field", sort.Member },
                { "dir", sort.SortDirection == ListSortDirection.Descending ? "desc" : "asc" },
            };
        }

        /// <summary>
        /// Writes one entry per member and function pair. A descriptor for "Age" with two functions
        /// gives two entries, both with field "Age", one for each function.
        /// </summary>
        private List<IDictionary<string, object>> AggregateList()
        {
            return Aggregates
                .SelectMany(a => a.Aggregates.Select(f => (IDictionary<string, object>)new Dictionary<string, object> { { "field", a.Member }, { "aggregate", f } }))
                .ToList();
        }

        internal static IDictionary<string, object> Filter(IFilterDescriptor filter)
        {
            // A composite writes "or" only for Or and "and" for every other operator, then
            // converts each of its children recursively.
            if (filter is CompositeFilterDescriptor composite)
            {
                return new Dictionary<string, object>
                {
                    { "logic", composite.LogicalOperator == FilterCompositionLogicalOperator.Or ? "or" : "and" },
                    { "filters", composite.FilterDescriptors.Select(Filter).ToList() },
                };
            }

            // Anything that is not a composite must be a FilterDescriptor; any other type makes
            // this cast throw InvalidCastException.
            var descriptor = (FilterDescriptor)filter;
            var json = new Dictionary<string, object>
            {
                { "field", descriptor.Member },
                { "operator", FilterDescriptorParser.OperatorName(descriptor.Operator) },
            };

            // Only operators declared before IsNull in the enum carry a value. IsNull and every
            // operator after it are written without a "value" key.
            if (descriptor.Operator < FilterOperator.IsNull)
            {
                json["value"] = descriptor.Value;
            }

            return json;
        }
    }
}
