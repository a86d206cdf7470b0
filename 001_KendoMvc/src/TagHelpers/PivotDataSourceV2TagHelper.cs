/*
 * Pivot data source V2 element: it binds itself to a parent widget that accepts it, renders no
 * markup, and produces a script that constructs kendo.data.PivotDataSourceV2 from its serialized
 * options. Serialization is passed through unchanged to the base class.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("kendo-pivotdatasourcev2")]
    [HtmlTargetElement("pivot-datasource", ParentTag = "kendo-pivotgridv2")]
    [HtmlTargetElement("pivot-datasource", ParentTag = "kendo-pivotconfiguratorv2")]
    [RestrictChildren("columns", "rows", "measures", "transport", "schema", "filters")]
    public class PivotDataSourceV2TagHelper : PivotDataSourceBaseTagHelper
    {
        public PivotDataSourceV2TagHelper(Rendering.IKendoHtmlGenerator generator) : base(generator)
        {
        }

        protected override void SetDataSource(object item)
        {
            // Only a widget implementing IDataBoundWidget for this type receives the data source;
            // IsNested is set only then.
            if (item is IDataBoundWidget<PivotDataSourceV2TagHelper>)
            {
                (item as IDataBoundWidget<PivotDataSourceV2TagHelper>).Datasource = this;
                IsNested = true;
            }
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            output.SuppressOutput();
        }

        protected override string GetInitializationScript()
        {
            var options = Serialize();
            // With Name "ds" the script reads ds = new kendo.data.PivotDataSourceV2({...}); with
            // the options serialized using double quotes.
            return $"{Name} = new kendo.data.PivotDataSourceV2({Initializer.Serialize(options, '"')});";
        }

        public override IDictionary<string, object> Serialize()
        {
            return base.Serialize();
        }
    }
}
