namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Rendering;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// A data source of items with children (&lt;kendo-hierarchicaldatasource&gt; standalone, or
    /// &lt;hierarchical-datasource&gt; in a widget bound to it); its schema's model names the
    /// children.
    /// </summary>
    [HtmlTargetElement("kendo-hierarchicaldatasource")]
    [HtmlTargetElement("hierarchical-datasource")]
    public class HierarchicalDataSourceTagHelper : DataSourceTagHelper
    {
        public HierarchicalDataSourceTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        protected override void SetDataSource(object item)
        {
            if (item is IDataBoundWidget<HierarchicalDataSourceTagHelper> widget)
            {
                widget.Datasource = this;
                IsNested = true;
            }
        }

        protected override string GetInitializationScript()
        {
            return "var " + Name + " = new kendo.data.HierarchicalDataSource(" + Initializer.Serialize(Serialize(), '"') + ");";
        }
    }
}
