/*
 * Dimension entry of a cube schema, carrying a Name and a Caption; Serialize emits only the
 * caption, and the name serves as the key when the parent collection copies it into the cube.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("dimension", ParentTag = "dimensions", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PivotDataSourceCubeDimensionTagHelper : TagHelperCollectionItemBase
    {
        public PivotDataSourceCubeDimensionTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            var type = this.GetType();

            await output.GetChildContentAsync();

            context.Items[type] = null;
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Indexes context.Items directly, so the dimensions collection must already be
            // registered under its type.
            var dimensionsType = typeof(PivotDataSourceCubeDimensionsTagHelper);
            (context.Items[dimensionsType] as PivotDataSourceCubeDimensionsTagHelper).Add(this);
        }

        internal Dictionary<string, object> Serialize()
        {
            var config = new Dictionary<string, object>();

            // An empty or missing caption yields an empty dictionary, which still appears as this
            // dimension's entry in the cube output.
            if (Caption != null && Caption.HasValue())
            {
                config["caption"] = Caption;
            }

            return config;
        }

        public string Caption { get; set; }

        public string Name { get; set; }
    }
}
