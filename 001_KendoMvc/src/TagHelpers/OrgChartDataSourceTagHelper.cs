/*
 * Provides the org chart's data source. Nested in an org chart, it attaches itself to the widget;
 * standalone, it writes a script variable built from its serialized options.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The org chart's data source: &lt;orgchart-datasource&gt; inside &lt;kendo-orgchart&gt;, or a
    /// standalone &lt;kendo-orgchartdatasource&gt; that writes its own script.
    /// </summary>
    [HtmlTargetElement("kendo-orgchartdatasource")]
    [HtmlTargetElement("orgchart-datasource")]
    public class OrgChartDataSourceTagHelper : DataSourceTagHelper
    {
        public OrgChartDataSourceTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        protected override void SetDataSource(object item)
        {
            // Only a widget bound to this data source type takes it, and IsNested is set only in
            // that case.
            if (item is IDataBoundWidget<OrgChartDataSourceTagHelper> widget)
            {
                widget.Datasource = this;
                IsNested = true;
            }
        }

        protected override string GetInitializationScript()
        {
            // Name is placed into the script as is, so it must be a valid JavaScript identifier. A
            // Name of "people" gives "var people = new kendo.data.OrgChartDataSource({...});".
            return "var " + Name + " = new kendo.data.OrgChartDataSource(" + Initializer.Serialize(Serialize(), '"') + ");";
        }
    }
}
