/*
 * The <model> tag stores itself as the schema tag's SchemaModel and collects the field tags that
 * add themselves to Fields. Serialize then turns the id and the fields into the schema's model
 * object.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The model of a data source's items: the id member and the &lt;field&gt; children of its
    /// &lt;fields&gt;.
    /// </summary>
    [HtmlTargetElement("model", ParentTag = "schema", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DataSourceSchemaModelSettingsTagHelper : TagHelperChildBase
    {
        public string Id { get; set; }

        [HtmlAttributeNotBound]
        public IList<DataSourceSchemaModelFieldTagHelper> Fields { get; } = new List<DataSourceSchemaModelFieldTagHelper>();

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(DataSourceSchemaSettingsTagHelper), out var parent))
            {
                ((DataSourceSchemaSettingsTagHelper)parent).SchemaModel = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(Id))
            {
                settings["id"] = Id;
            }

            if (Fields.Any())
            {
                // Field names become the keys, so two fields with the same Name, or one with no
                // name, make ToDictionary throw. A model with no id and no fields yields an empty
                // dictionary, which the schema then leaves out.
                settings["fields"] = Fields.ToDictionary(f => f.Name, f => (object)f.Serialize());
            }

            return settings;
        }
    }
}
