/*
 * Collects column items of a pivot data source and hands itself to the enclosing data source.
 * ProcessAsync stores the collection in context.Items before awaiting child content, so each
 * column child can find it and add itself. Only after the children finish does it attach as
 * Columns of the V1 data source or, failing that, the V2 one.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("columns", ParentTag = "kendo-pivotdatasource")]
    [HtmlTargetElement("columns", ParentTag = "kendo-pivotdatasourcev2")]
    [HtmlTargetElement("columns", ParentTag = "pivot-datasource")]
    [RestrictChildren("pivot-datasource-column")]
    [SuppressTagRendering]
    public class PivotDataSourceColumnsTagHelperCollection : TagHelperCollectionBase<PivotDataSourceColumnTagHelper>
    {
        public IList<PivotDataSourceColumnTagHelper> Columns => InternalRef;

        public PivotDataSourceColumnsTagHelperCollection() : base(new List<PivotDataSourceColumnTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The key is the runtime type, while column children look up
            // typeof(PivotDataSourceColumnsTagHelperCollection), so the two match only when this
            // exact class runs.
            var type = this.GetType();

            context.Items[type] = this;
            await output.GetChildContentAsync();

            AddSelfToParent(context);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var pivotDataSourceType = typeof(PivotDataSourceTagHelper);
            // The V1 data source is checked first, so if both are registered it alone receives the
            // collection; with neither present the collection is attached nowhere.
            if (context.Items.ContainsKey(pivotDataSourceType))
            {
                (context.Items[pivotDataSourceType] as PivotDataSourceTagHelper).Columns = this;
            }
            else
            {
                var pivotDataSourceV2Type = typeof(PivotDataSourceV2TagHelper);
                if (context.Items.ContainsKey(pivotDataSourceV2Type))
                {
                    (context.Items[pivotDataSourceV2Type] as PivotDataSourceV2TagHelper).Columns = this;
                }
            }
        }
    }
}
