/*
 * Holds the id, children and hasChildren field names of a hierarchical data source's model, and
 * attaches itself to the enclosing schema tag. That schema reads the names back through Serialize.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The model of a hierarchical data source's items: the id, the field that holds an item's
    /// children, and the field that tells whether it has any.
    /// </summary>
    [HtmlTargetElement("hierarchical-model", ParentTag = "schema", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class HierarchicalDataSourceSchemaModelSettingsTagHelper : TagHelperChildBase
    {
        public string Id { get; set; }

        public string Children { get; set; }

        public string HasChildren { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The schema is registered under the DataSourceSchemaSettingsTagHelper key. The model
            // is attached only when that entry is the hierarchical subtype, so inside a plain
            // schema it is silently ignored.
            if (context.Items.TryGetValue(typeof(DataSourceSchemaSettingsTagHelper), out var parent)
                && parent is HierarchicalDataSourceSchemaSettingsTagHelper schema)
            {
                schema.Model = this;
            }
        }

        /// <summary>
        /// Only non-empty names are written. For example, Id "id" and HasChildren "hasKids" without
        /// Children give { id, hasChildren } and no "children" key; nothing set gives an empty
        /// dictionary.
        /// </summary>
        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(Id))
            {
                settings["id"] = Id;
            }

            if (!string.IsNullOrEmpty(Children))
            {
                settings["children"] = Children;
            }

            if (!string.IsNullOrEmpty(HasChildren))
            {
                settings["hasChildren"] = HasChildren;
            }

            return settings;
        }
    }
}
