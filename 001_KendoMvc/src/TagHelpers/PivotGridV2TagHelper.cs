/*
 * Renders the second pivot grid as an empty div with an id and a data-role, and emits the script
 * that creates the client PivotGridV2. ProcessAsync runs the children first, so a nested
 * pivot-datasource can set Datasource through IDataBoundWidget before the base processing
 * serializes. SerializeSettings prefers datasource-id, written as a reference to a client
 * variable, over the inlined settings of the nested data source. Options and handlers are written
 * only when given.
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
    /// The tag helper of the second pivot grid: its div and initialization script, with the data
    /// from a nested pivot-datasource or a pivot data source on the page (datasource-id).
    /// </summary>
    [HtmlTargetElement("kendo-pivotgridv2")]
    [RestrictChildren("pivot-datasource")]
    public class PivotGridV2TagHelper : TagHelperBase, IDataBoundWidget<PivotDataSourceV2TagHelper>
    {
        public PivotGridV2TagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Filled by a nested V2 pivot data source during the child pass, not from an attribute.
        /// </summary>
        [HtmlAttributeNotBound]
        public PivotDataSourceV2TagHelper Datasource { get; set; }

        /// <summary>
        /// The name of a pivot data source on the page; it wins over a nested one.
        /// </summary>
        public string DatasourceId { get; set; }

        public bool? AutoBind { get; set; }

        public double? ColumnWidth { get; set; }

        public string Height { get; set; }

        public bool? Navigatable { get; set; }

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
            // Id is read below for the id attribute, so it is generated first.
            GenerateId(output);

            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Drops any content, so the nested data source tag leaves no markup inside the div.
            output.Content.Clear();
            output.Attributes.SetAttribute("data-role", "pivotgridv2");
            output.Attributes.SetAttribute("id", Id);
        }

        protected override string GetInitializationScript()
        {
            // The widget name "PivotGridV2" picks the client widget that receives the serialized
            // options.
            return Initializer.Initialize(Selector, "PivotGridV2", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Only handlers given a function name are written. An empty attribute leaves that
            // event out.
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

            // When both are given, datasource-id wins and the nested data source is not
            // serialized. For example, datasource-id="ds" refers to the client variable ds.
            if (DatasourceId.HasValue())
            {
                settings["dataSource"] = new ClientHandlerDescriptor { HandlerName = DatasourceId };
            }
            else if (Datasource != null)
            {
                settings["dataSource"] = Datasource.Serialize();
            }

            if (AutoBind.HasValue)
            {
                // Stores the nullable itself rather than its Value. HasValue was checked, so the
                // stored value is never null, and auto-bind="false" writes false.
                settings["autoBind"] = AutoBind;
            }

            if (ColumnWidth.HasValue)
            {
                settings["columnWidth"] = ColumnWidth;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (Navigatable.HasValue)
            {
                // Navigatable is written only when set, like the other nullable options.
                settings["navigatable"] = Navigatable;
            }

            return settings;
        }

        private void WriteHandler(IDictionary<string, object> events, string name, string handler)
        {
            if (handler.HasValue())
            {
                events[name] = CreateHandler(handler);
            }
        }
    }
}
