namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The base of the pivot data source tags: the type, and what the child tags hand it (the
    /// columns and rows axes, the measures, the transport and the schema with its cube). Nested in
    /// a pivot widget bound to it, it writes nothing itself.
    /// </summary>
    public abstract class PivotDataSourceBaseTagHelper : TagHelperBase
    {
        protected PivotDataSourceBaseTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        [HtmlAttributeNotBound]
        public bool IsNested { get; set; }

        /// <summary>
        /// The client type, e.g. "xmla".
        /// </summary>
        public string Type { get; set; }

        [HtmlAttributeNotBound]
        public PivotDataSourceColumnsTagHelperCollection Columns { get; set; }

        [HtmlAttributeNotBound]
        public PivotDataSourceRowsTagHelperCollection Rows { get; set; }

        [HtmlAttributeNotBound]
        public PivotDataSourceMeasuresSettingsTagHelper Measures { get; set; }

        [HtmlAttributeNotBound]
        public DataSourceTransportSettingsTagHelper Transport { get; set; }

        [HtmlAttributeNotBound]
        public PivotDataSourceSchemaSettingsTagHelper Schema { get; set; }

        /// <summary>
        /// Registers under the base type too, where the shared child tags (transport, schema) look it up.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            base.Init(context);

            context.Items[typeof(PivotDataSourceBaseTagHelper)] = this;
        }

        protected abstract void SetDataSource(object item);

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            foreach (var item in context.Items.Values.ToList())
            {
                SetDataSource(item);
            }

            if (IsNested)
            {
                await output.GetChildContentAsync();
                output.SuppressOutput();
                return;
            }

            await base.ProcessAsync(context, output);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = SerializeSettings();

            if (!string.IsNullOrEmpty(Type))
            {
                settings["type"] = Type;
            }

            if (Columns != null && Columns.Any())
            {
                settings["columns"] = Columns.Select(c => c.Serialize()).ToList();
            }

            if (Rows != null && Rows.Any())
            {
                settings["rows"] = Rows.Select(r => r.Serialize()).ToList();
            }

            if (Measures != null)
            {
                var measures = Measures.Serialize();
                if (measures.Any())
                {
                    settings["measures"] = measures;
                }
            }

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

            return settings;
        }
    }
}
