namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One initial sort of a data source (a &lt;sort&gt; in its &lt;sorts&gt;): the field and the
    /// direction, "asc" or "desc".
    /// </summary>
    [HtmlTargetElement("sort", ParentTag = "sorts", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DataSourceSortTagHelper : TagHelperChildBase
    {
        public string Field { get; set; }

        public string Direction { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(DataSourceTagHelper), out var parent))
            {
                ((DataSourceTagHelper)parent).Sorts.Add(this);
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object> { { "field", Field } };

            if (!string.IsNullOrEmpty(Direction))
            {
                settings["dir"] = Direction;
            }

            return settings;
        }
    }
}
