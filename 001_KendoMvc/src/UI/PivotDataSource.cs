namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The data source of the pivot widgets: transport, the members on the column and row axes,
    /// the measures, sorts, filters (those set by the Ajax builder in <see cref="AjaxFilters"/>)
    /// and events.
    /// </summary>
    public class PivotDataSource : JsonObject
    {
        public PivotDataSource()
        {
            Transport = new Transport();
            Columns = new List<PivotDataSourceColumn>();
            Rows = new List<PivotDataSourceRow>();
            Measure = new PivotDataSourceMeasure();
            Events = new Dictionary<string, object>();
            OrderBy = new List<SortDescriptor>();
            Filters = new List<IFilterDescriptor>();
            AjaxFilters = new CompositeFilterDescriptor();
        }

        /// <summary>
        /// The client type, e.g. "xmla"; empty leaves the client's default.
        /// </summary>
        public string Type { get; set; }

        public Transport Transport { get; private set; }

        public IList<PivotDataSourceColumn> Columns { get; private set; }

        public IList<PivotDataSourceRow> Rows { get; private set; }

        public PivotDataSourceMeasure Measure { get; private set; }

        public IDictionary<string, object> Events { get; private set; }

        public IList<SortDescriptor> OrderBy { get; private set; }

        public IList<IFilterDescriptor> Filters { get; private set; }

        public CompositeFilterDescriptor AjaxFilters { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (!string.IsNullOrEmpty(Type))
            {
                json["type"] = Type;
            }

            var transport = Transport.ToJson();
            if (transport.Count > 0)
            {
                json["transport"] = transport;
            }

            if (Columns.Any())
            {
                json["columns"] = Columns.Select(c => c.ToJson()).ToList();
            }

            if (Rows.Any())
            {
                json["rows"] = Rows.Select(r => r.ToJson()).ToList();
            }

            var measures = Measure.ToJson();
            if (measures.Count > 0)
            {
                json["measures"] = measures;
            }

            if (OrderBy.Any())
            {
                json["sort"] = OrderBy.Select(DataSource.Sort).ToList();
            }

            // The Ajax builder's filters, else those of the custom builder.
            if (AjaxFilters != null && AjaxFilters.FilterDescriptors.Any())
            {
                json["filter"] = DataSource.Filter(AjaxFilters);
            }
            else if (Filters.Any())
            {
                json["filter"] = DataSource.Filter(new CompositeFilterDescriptor { FilterDescriptors = Filters });
            }

            foreach (var handler in Events)
            {
                json[handler.Key] = handler.Value;
            }
        }
    }
}
