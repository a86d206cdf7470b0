namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A data source: standalone (&lt;kendo-datasource name="ds"&gt;, written as the global variable
    /// ds), or nested in a widget's tag (&lt;datasource&gt;), which then serializes it as its own.
    /// Children: transport, schema, sorts.
    /// </summary>
    [HtmlTargetElement("kendo-datasource")]
    [HtmlTargetElement("datasource")]
    public class DataSourceTagHelper : TagHelperBase
    {
        public DataSourceTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Set when a parent widget took this data source; it then writes nothing itself.
        /// </summary>
        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// The client type, e.g. "aspnetmvc-ajax" for requests answered with DataSourceResult.
        /// </summary>
        public string Type { get; set; }

        public int? Page { get; set; }

        public int? PageSize { get; set; }

        /// <summary>
        /// Sets all five server operations at once; the single ones override it.
        /// </summary>
        public bool? ServerOperation { get; set; }

        public bool? ServerPaging { get; set; }

        public bool? ServerSorting { get; set; }

        public bool? ServerFiltering { get; set; }

        public bool? ServerGrouping { get; set; }

        public bool? ServerAggregates { get; set; }

        public bool? Batch { get; set; }

        public bool? AutoSync { get; set; }

        public string OnChange { get; set; }

        public string OnError { get; set; }

        public string OnRequestStart { get; set; }

        public string OnRequestEnd { get; set; }

        public string OnSync { get; set; }

        [HtmlAttributeNotBound]
        public DataSourceTransportSettingsTagHelper Transport { get; set; }

        [HtmlAttributeNotBound]
        public DataSourceSchemaSettingsTagHelper Schema { get; set; }

        [HtmlAttributeNotBound]
        public IList<DataSourceSortTagHelper> Sorts { get; } = new List<DataSourceSortTagHelper>();

        /// <summary>
        /// A tag matched by this type and by a derived one (e.g. &lt;datasource&gt; in a
        /// filterable) is handled by the derived one: it runs later and takes the registration.
        /// </summary>
        public override int Order
        {
            get { return GetType() == typeof(DataSourceTagHelper) ? -1 : 0; }
        }

        /// <summary>
        /// Registers under the base type too, where the child tags look it up.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            base.Init(context);

            context.Items[typeof(DataSourceTagHelper)] = this;
        }

        protected virtual void SetDataSource(object item)
        {
            if (item is IDataBoundWidget<DataSourceTagHelper> widget)
            {
                widget.Datasource = this;
                IsNested = true;
            }
        }

        /// <summary>
        /// Offers itself to the enclosing widget tags. Taken by one, or a nested tag that none
        /// took, it writes nothing; a standalone kendo- tag writes its script.
        /// </summary>
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            if (context.Items[typeof(DataSourceTagHelper)] != this)
            {
                output.SuppressOutput();
                return;
            }

            foreach (var item in context.Items.Values.ToList())
            {
                SetDataSource(item);
            }

            if (IsNested || !context.TagName.StartsWith("kendo-"))
            {
                await output.GetChildContentAsync();
                output.SuppressOutput();
                return;
            }

            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            output.SuppressOutput();
        }

        protected override string GetInitializationScript()
        {
            return "var " + Name + " = new kendo.data.DataSource(" + Initializer.Serialize(Serialize(), '"') + ");";
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            if (!string.IsNullOrEmpty(Type))
            {
                settings["type"] = Type;
            }

            Write(settings, "page", Page);
            Write(settings, "pageSize", PageSize);
            Write(settings, "serverPaging", ServerPaging ?? ServerOperation);
            Write(settings, "serverSorting", ServerSorting ?? ServerOperation);
            Write(settings, "serverFiltering", ServerFiltering ?? ServerOperation);
            Write(settings, "serverGrouping", ServerGrouping ?? ServerOperation);
            Write(settings, "serverAggregates", ServerAggregates ?? ServerOperation);
            Write(settings, "batch", Batch);
            Write(settings, "autoSync", AutoSync);

            if (Transport != null)
            {
                var transport = Transport.Serialize();
                if (transport.Any())
                {
                    settings["transport"] = transport;
                }
            }

            if (Schema != null)
            {
                var schema = Schema.Serialize();
                if (schema.Any())
                {
                    settings["schema"] = schema;
                }
            }

            if (Sorts.Any())
            {
                settings["sort"] = Sorts.Select(s => s.Serialize()).ToList();
            }

            return settings;
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = base.SerializeEvents();
            WriteHandler(events, "change", OnChange);
            WriteHandler(events, "error", OnError);
            WriteHandler(events, "requestStart", OnRequestStart);
            WriteHandler(events, "requestEnd", OnRequestEnd);
            WriteHandler(events, "sync", OnSync);
            return events;
        }

        private void WriteHandler(IDictionary<string, object> events, string name, string handler)
        {
            if (!string.IsNullOrEmpty(handler))
            {
                events[name] = CreateHandler(handler);
            }
        }

        private static void Write<T>(IDictionary<string, object> settings, string key, T? value) where T : struct
        {
            if (value.HasValue)
            {
                settings[key] = value.Value;
            }
        }
    }
}
