/*
 * Gathers dimension items inside a cube element and copies them into the cube's Dimensions
 * dictionary. ProcessAsync first awaits child content, then copies every collected item keyed by
 * its Name, and only then runs the base processing. AddSelfToParent only makes sure the cube's
 * dictionary exists, creating it when null.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("dimensions", ParentTag = "cube", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("dimension")]
    [SuppressTagRendering]
    public class PivotDataSourceCubeDimensionsTagHelper : TagHelperCollectionBase<PivotDataSourceCubeDimensionTagHelper>
    {
        [HtmlAttributeNotBound]
        public Dictionary<string, PivotDataSourceCubeDimensionTagHelper> Dimensions { get; set; }

        public PivotDataSourceCubeDimensionsTagHelper() : base(new List<PivotDataSourceCubeDimensionTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            SetDimensions(context);

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when two dimensions share a Name and
        /// ArgumentNullException for a null Name; without a registered cube nothing is copied.
        /// </summary>
        private void SetDimensions(TagHelperContext context)
        {
            var type = typeof(PivotDataSourceSchemaCubeTagHelper);
            if (context.Items.ContainsKey(type))
            {
                var cubeTagHelper = context.Items[type] as PivotDataSourceSchemaCubeTagHelper;
                foreach (var tagHelper in this)
                {
                    cubeTagHelper.Dimensions.Add(tagHelper.Name, tagHelper);
                }
            }
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(PivotDataSourceSchemaCubeTagHelper);
            if (context.Items.ContainsKey(type))
            {
                var cubeTagHelper = context.Items[type] as PivotDataSourceSchemaCubeTagHelper;
                // The cube constructor already creates this dictionary, so it is null here only if
                // it was set to null afterwards.
                if (cubeTagHelper.Dimensions == null)
                {
                    cubeTagHelper.Dimensions = new Dictionary<string, PivotDataSourceCubeDimensionTagHelper>();
                }
            }
        }
    }
}
