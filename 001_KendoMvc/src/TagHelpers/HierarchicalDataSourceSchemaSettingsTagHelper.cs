/*
 * Handles a schema element inside a hierarchical data source tag and extends the base schema
 * serialization with an optional model. During processing it stores itself in the context under
 * the base schema type's key. When a data source tag helper is in the context, it also makes
 * itself that helper's Schema. Serialize then adds the model's settings on top of the base
 * settings.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("schema", ParentTag = "kendo-hierarchicaldatasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("schema", ParentTag = "hierarchical-datasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("hierarchical-model")]
    [SuppressTagRendering]
    public class HierarchicalDataSourceSchemaSettingsTagHelper : DataSourceSchemaSettingsTagHelper
    {
        public HierarchicalDataSourceSchemaModelSettingsTagHelper Model { get; set; }

        public HierarchicalDataSourceSchemaSettingsTagHelper() : base()
        {
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// The key is the base DataSourceSchemaSettingsTagHelper type, not this type, so any lookup
        /// by the base schema type finds this instance.
        /// </summary>
        protected override void AddSelfToContext(TagHelperContext context)
        {
            context.Items[typeof(DataSourceSchemaSettingsTagHelper)] = this;
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentTagHelperType = typeof(DataSourceTagHelper);

            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as DataSourceTagHelper).Schema = this;
            }
        }

        internal override Dictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            // A null model, or one whose serialization is empty, leaves the "model" key out of the
            // result.
            if (Model != null)
            {
                var serializedModel = Model.Serialize();

                if (serializedModel.Any())
                {
                    settings["model"] = serializedModel;
                }
            }

            return settings;
        }
    }
}
