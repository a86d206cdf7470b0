using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The sort order of a data source tag; each sort tag joins the data source.
    /// </summary>
    [HtmlTargetElement("sorts", ParentTag = "kendo-datasource")]
    [HtmlTargetElement("sorts", ParentTag = "datasource")]
    [RestrictChildren("sort")]
    [SuppressTagRendering]
    public class DataSourceSortsTagHelper : TagHelperChildBase
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
        }
    }
}
