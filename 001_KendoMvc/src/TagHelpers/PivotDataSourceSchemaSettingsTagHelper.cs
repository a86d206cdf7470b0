/*
 * Gathers the schema of a pivot data source from a schema child tag and writes it as the data
 * source's schema settings. The tag sets itself as the Schema of the data source that is stored in
 * the context items under the base data source type. A cube child fills Cube. Serialize leaves out
 * empty strings and a cube with no settings.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// The schema of a pivot data source: the cube (its dimensions and measures, a &lt;cube&gt;
    /// child) and where the client finds the data.
    /// </summary>
    [HtmlTargetElement("schema", ParentTag = "kendo-pivotdatasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("schema", ParentTag = "kendo-pivotdatasourcev2", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("schema", ParentTag = "pivot-datasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("cube")]
    [SuppressTagRendering]
    public class PivotDataSourceSchemaSettingsTagHelper : TagHelperChildBase
    {
        public string Type { get; set; }

        public string Data { get; set; }

        [HtmlAttributeNotBound]
        public PivotDataSourceSchemaCubeTagHelper Cube { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The lookup uses the base type, under which the base data source tag registers in
            // Init, so any subclass of it that encloses the schema is found. Without one, the
            // schema is not attached.
            if (context.Items.TryGetValue(typeof(PivotDataSourceBaseTagHelper), out var parent))
            {
                ((PivotDataSourceBaseTagHelper)parent).Schema = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(Type))
            {
                settings["type"] = Type;
            }

            if (!string.IsNullOrEmpty(Data))
            {
                settings["data"] = Data;
            }

            if (Cube != null)
            {
                // A cube that serializes to an empty dictionary adds no cube key, so the client
                // never gets an empty cube object.
                var cube = Cube.Serialize();
                if (cube.Any())
                {
                    settings["cube"] = cube;
                }
            }

            return settings;
        }
    }
}
