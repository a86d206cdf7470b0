/*
 * Collects the model part of an org chart data source schema: the names of the data fields that
 * hold a node's id, parent id, expanded state and child flag.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// &lt;orgchart-model&gt; in the org chart data source's schema: the fields that hold each
    /// node's id, parent id and expanded state, and the model's fields.
    /// </summary>
    [HtmlTargetElement("orgchart-model", ParentTag = "schema", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class OrgChartDataSourceSchemaModelSettingsTagHelper : TagHelperChildBase
    {
        public string Id { get; set; }

        public string ParentId { get; set; }

        public string Expanded { get; set; }

        public string HasChildren { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The entry stored under the base schema type is used only when it is an org chart
            // schema; any other schema leaves this model unattached.
            if (context.Items.TryGetValue(typeof(DataSourceSchemaSettingsTagHelper), out var parent)
                && parent is OrgChartDataSourceSchemaSettingsTagHelper schema)
            {
                schema.Model = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            // Each property holds a field name and is written only when given, so an empty model
            // tag yields an empty dictionary.
            var settings = new Dictionary<string, object>();

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }
            if (ParentId.HasValue())
            {
                settings["parentId"] = ParentId;
            }
            if (Expanded.HasValue())
            {
                settings["expanded"] = Expanded;
            }
            if (HasChildren.HasValue())
            {
                settings["hasChildren"] = HasChildren;
            }
            return settings;
        }
    }
}
