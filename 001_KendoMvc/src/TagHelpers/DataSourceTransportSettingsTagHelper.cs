namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The transport of a data source tag (also of the pivot data source tags): its read, create, update and destroy children, and the
    /// parameter map handler.
    /// </summary>
    [HtmlTargetElement("transport", ParentTag = "kendo-datasource")]
    [HtmlTargetElement("transport", ParentTag = "datasource")]
    [HtmlTargetElement("transport", ParentTag = "kendo-pivotdatasource")]
    [HtmlTargetElement("transport", ParentTag = "kendo-pivotdatasourcev2")]
    [HtmlTargetElement("transport", ParentTag = "pivot-datasource")]
    [HtmlTargetElement("transport", ParentTag = "kendo-hierarchicaldatasource")]
    [HtmlTargetElement("transport", ParentTag = "hierarchical-datasource")]
    [RestrictChildren("read", "create", "update", "destroy")]
    [SuppressTagRendering]
    public class DataSourceTransportSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// The name of the client function that makes the data sent with each request.
        /// </summary>
        public string ParameterMap { get; set; }

        [HtmlAttributeNotBound]
        public IDictionary<string, DataSourceOperationTagHelper> Operations { get; } = new Dictionary<string, DataSourceOperationTagHelper>();

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(DataSourceTagHelper), out var parent))
            {
                ((DataSourceTagHelper)parent).Transport = this;
            }
            else if (context.Items.TryGetValue(typeof(PivotDataSourceBaseTagHelper), out var pivot))
            {
                ((PivotDataSourceBaseTagHelper)pivot).Transport = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            foreach (var operation in Operations)
            {
                settings[operation.Key] = operation.Value.Serialize();
            }

            if (!string.IsNullOrEmpty(ParameterMap))
            {
                settings["parameterMap"] = CreateHandler(ParameterMap);
            }

            return settings;
        }
    }
}
