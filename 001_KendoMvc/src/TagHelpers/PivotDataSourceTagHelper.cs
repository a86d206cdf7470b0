namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The data source of the pivot grid: standalone (&lt;kendo-pivotdatasource name="ds"&gt;,
    /// written as the variable ds) or nested in a pivot widget bound to it.
    /// </summary>
    [HtmlTargetElement("kendo-pivotdatasource")]
    [HtmlTargetElement("pivot-datasource", ParentTag = "kendo-pivotgrid")]
    [HtmlTargetElement("pivot-datasource", ParentTag = "kendo-pivotconfigurator")]
    [RestrictChildren("columns", "rows", "measures", "transport", "schema")]
    public class PivotDataSourceTagHelper : PivotDataSourceBaseTagHelper
    {
        public PivotDataSourceTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        protected override void SetDataSource(object item)
        {
            if (item is IDataBoundWidget<PivotDataSourceTagHelper> widget)
            {
                widget.Datasource = this;
                IsNested = true;
            }
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            output.SuppressOutput();
        }

        protected override string GetInitializationScript()
        {
            return "var " + Name + " = new kendo.data.PivotDataSource(" + Initializer.Serialize(Serialize(), '"') + ");";
        }
    }
}
