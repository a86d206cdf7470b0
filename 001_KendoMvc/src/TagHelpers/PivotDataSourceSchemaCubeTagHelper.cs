/*
 * Schema cube holding dimension and measure tag helpers keyed by name, filled by its dimensions
 * and measures children and attached as Cube of the enclosing schema settings. Serialize turns
 * each entry into its own option dictionary under dimensions and measures keys, omitting either
 * group when it is empty.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("cube", ParentTag = "schema", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("dimensions", "measures")]
    [SuppressTagRendering]
    public class PivotDataSourceSchemaCubeTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public Dictionary<string, PivotDataSourceCubeDimensionTagHelper> Dimensions { get; set; }

        [HtmlAttributeNotBound]
        public Dictionary<string, PivotDataSourceCubeMeasureTagHelper> Measures { get; set; }

        /// <summary>
        /// Both dictionaries are created up front so the child collections can add to them without
        /// a null check.
        /// </summary>
        public PivotDataSourceSchemaCubeTagHelper()
        {
            Dimensions = new Dictionary<string, PivotDataSourceCubeDimensionTagHelper>();
            Measures = new Dictionary<string, PivotDataSourceCubeMeasureTagHelper>();
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without registered schema settings the cube is not attached anywhere.
            var type = typeof(PivotDataSourceSchemaSettingsTagHelper);
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as PivotDataSourceSchemaSettingsTagHelper).Cube = this;
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            var config = new Dictionary<string, object>();

            if (Dimensions != null)
            {
                // Keys are the names the dimensions were registered under, and values are each
                // dimension's own Serialize output; for example one dimension "Date" with caption
                // "Calendar" yields {"dimensions": {"Date": {"caption": "Calendar"}}}.
                var dimensions = new Dictionary<string, object>();

                foreach (var item in Dimensions)
                {
                    dimensions.Add(item.Key, item.Value.Serialize());
                }

                // A dimension without a caption still adds an empty entry, so the key is left out
                // only when no dimensions were collected.
                if (dimensions.Any())
                {
                    config["dimensions"] = dimensions;
                }
            }

            if (Measures != null)
            {
                var measures = new Dictionary<string, object>();

                foreach (var item in Measures)
                {
                    measures.Add(item.Key, item.Value.Serialize());
                }

                if (measures.Any())
                {
                    config["measures"] = measures;
                }
            }

            return config;
        }
    }
}
