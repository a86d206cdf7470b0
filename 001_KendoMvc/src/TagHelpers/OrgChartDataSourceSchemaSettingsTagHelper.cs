/*
 * Handles a schema tag nested in an org chart data source. It registers itself in the context
 * under the base schema type so nested model tags can find it, and attaches itself as the Schema
 * of the enclosing data source tag helper. When serialized, it takes the base schema settings and
 * adds the model's settings if there are any.
 */
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Describes the schema of the fetched data.
    /// </summary>
    [HtmlTargetElement("schema", ParentTag = "kendo-orgchartdatasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("schema", ParentTag = "orgchart-datasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("orgchart-model")]
    [SuppressTagRendering]
    public class OrgChartDataSourceSchemaSettingsTagHelper : DataSourceSchemaSettingsTagHelper
    {
        /// <summary>
        /// Configures the record in the OrgChart accordingly.
        /// </summary>
        public OrgChartDataSourceSchemaModelSettingsTagHelper Model { get; set; }
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="OrgChartDataSourceSchemaSettingsTagHelper" /> class.
        /// </summary>
        public OrgChartDataSourceSchemaSettingsTagHelper()
        {
        }
        #endregion

        #region Methods

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToContext(TagHelperContext context)
        {
            // Uses the base schema type as the key rather than this class's own type, so child
            // tags that look up DataSourceSchemaSettingsTagHelper in context.Items get this
            // instance.
            context.Items[typeof(DataSourceSchemaSettingsTagHelper)] = this;
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(DataSourceTagHelper);
            // If no data source tag helper is in the context, this schema is not attached
            // anywhere.
            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as DataSourceTagHelper).Schema = this;
            }
        }

        internal override Dictionary<string, object> Serialize()
        {
            // The base settings come first, so the model entry set below replaces any value
            // already stored under "model".
            var settings = base.Serialize();

            if (Model != null)
            {
                var model = Model.Serialize();

                // An empty model dictionary is skipped, so no empty "model" entry is written.
                if (model.Any())
                {
                    settings["model"] = model;
                }
            }

            return settings;
        }

        #endregion
    }
}
