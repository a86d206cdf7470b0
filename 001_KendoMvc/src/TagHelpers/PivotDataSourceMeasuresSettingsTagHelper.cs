/*
 * Measure settings of a pivot data source, attached to the enclosing V1 or V2 data source and
 * serialized into the values and axis options. Serialize includes only the entries that were set,
 * so an element with no attributes produces an empty dictionary.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("measures", ParentTag = "kendo-pivotdatasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("measures", ParentTag = "kendo-pivotdatasourcev2", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("measures", ParentTag = "pivot-datasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class PivotDataSourceMeasuresSettingsTagHelper : TagHelperChildBase
    {
        public IList<PivotDataSourceCubeMeasureTagHelper> Measures { get; set; } = new List<PivotDataSourceCubeMeasureTagHelper>();

        public PivotDataSourceMeasuresSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // As with rows and columns, the V1 data source is checked first and wins when both are
            // registered; with neither, the settings are not attached.
            var pivotDataSourceType = typeof(PivotDataSourceTagHelper);
            if (context.Items.ContainsKey(pivotDataSourceType))
            {
                (context.Items[pivotDataSourceType] as PivotDataSourceTagHelper).Measures = this;
            }
            else
            {
                var pivotDataSourceV2Type = typeof(PivotDataSourceV2TagHelper);
                if (context.Items.ContainsKey(pivotDataSourceV2Type))
                {
                    (context.Items[pivotDataSourceV2Type] as PivotDataSourceV2TagHelper).Measures = this;
                }
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var config = new Dictionary<string, object>();
            // Null and empty arrays both leave "values" out, so values of ["Sales"] give
            // {"values": ["Sales"]} while an empty array gives no key.
            if (Values != null && Values.Any())
            {
                config["values"] = Values;
            }
            // Axis is written only when it is non-null and HasValue accepts it; its text is not
            // checked against any set of axes.
            if (Axis != null && Axis.HasValue())
            {
                config["axis"] = Axis;
            }

            return config;
        }

        public string[] Values { get; set; }

        public string Axis { get; set; }
    }
}
