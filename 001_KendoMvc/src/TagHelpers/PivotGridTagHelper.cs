/*
 * Renders a pivot grid as an empty div with an id, and emits the script that creates the client
 * PivotGrid from the settings gathered here. ProcessAsync runs the children first, so a nested
 * pivot-datasource can set Datasource through IDataBoundWidget before the base processing
 * serializes. SerializeSettings chooses the data source: a datasource-id is written as a reference
 * to a client variable, and otherwise the nested data source's settings are inlined. Nullable
 * options and named handlers are written only when they are given.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the pivot grid: its div and initialization script, with the data from a
    /// nested pivot-datasource or a pivot data source on the page (datasource-id).
    /// </summary>
    [HtmlTargetElement("kendo-pivotgrid")]
    [RestrictChildren("pivot-datasource")]
    public class PivotGridTagHelper : TagHelperBase, IDataBoundWidget<PivotDataSourceTagHelper>
    {
        public PivotGridTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Filled by a nested pivot data source during the child pass, not from an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public PivotDataSourceTagHelper Datasource { get; set; }

        /// <summary>
        /// The name of a pivot data source on the page; it wins over a nested one.
        /// </summary>
        public string DatasourceId { get; set; }

        /// <summary>
        /// The selector of the configurator that goes with the grid.
        /// </summary>
        public string Configurator { get; set; }

        public bool? AutoBind { get; set; }

        public double? ColumnWidth { get; set; }

        public string Height { get; set; }

        public bool? Filterable { get; set; }

        public bool? Sortable { get; set; }

        public bool? Reorderable { get; set; }

        public string OnDataBinding { get; set; }

        public string OnDataBound { get; set; }

        public string OnExpandMember { get; set; }

        public string OnCollapseMember { get; set; }

        public string OnExcelExport { get; set; }

        public string OnPdfExport { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The data source hands itself over before the settings are serialized.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // Id is read a few lines below, so it has to be generated before the id attribute is
            // written.
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Drops any content, so the nested data source leaves no markup inside the div.
            output.Content.Clear();
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            // The widget name "PivotGrid" picks the client widget that receives the serialized
            // options.
            return Initializer.Initialize(Selector, "PivotGrid", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // A handler is written only when its attribute names a function. An empty attribute
            // leaves that event out.
            var events = new Dictionary<string, object>();

            WriteHandler(events, "dataBinding", OnDataBinding);
            WriteHandler(events, "dataBound", OnDataBound);
            WriteHandler(events, "expandMember", OnExpandMember);
            WriteHandler(events, "collapseMember", OnCollapseMember);
            WriteHandler(events, "excelExport", OnExcelExport);
            WriteHandler(events, "pdfExport", OnPdfExport);

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            // DatasourceId is checked first, so when both are given the nested data source is
            // ignored. For example, datasource-id="ds" writes a handler descriptor named ds, which
            // points to the variable that a standalone kendo-pivotdatasource named ds declares.
            if (DatasourceId.HasValue())
            {
                settings["dataSource"] = new ClientHandlerDescriptor { HandlerName = DatasourceId };
            }
            else if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }

            if (Configurator.HasValue())
            {
                settings["configurator"] = Configurator;
            }

            // Write skips nulls, so autoBind and columnWidth appear only when their attributes are
            // set.
            Write(settings, "autoBind", AutoBind);
            Write(settings, "columnWidth", ColumnWidth);

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            Write(settings, "filterable", Filterable);
            Write(settings, "sortable", Sortable);
            Write(settings, "reorderable", Reorderable);

            return settings;
        }

        private void WriteHandler(IDictionary<string, object> events, string name, string handler)
        {
            if (handler.HasValue())
            {
                events[name] = CreateHandler(handler);
            }
        }

        /// <summary>
        /// Unwraps a nullable value type to its plain value before storing it. A null leaves the
        /// key out, so filterable="false" writes false, while no attribute writes nothing.
        /// </summary>
        private static void Write<T>(IDictionary<string, object> settings, string key, T? value) where T : struct
        {
            if (value.HasValue)
            {
                settings[key] = value.Value;
            }
        }
    }
}
