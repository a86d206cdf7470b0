using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The fields of a data source's model tag; each field tag joins the model.
    /// </summary>
    [HtmlTargetElement("fields", ParentTag = "model")]
    [RestrictChildren("field")]
    [SuppressTagRendering]
    public class DataSourceSchemaModelFieldsTagHelper : TagHelperChildBase
    {
        protected override void AddSelfToParent(TagHelperContext context)
        {
        }
    }
}
