/*
 * Gathers measure items inside a cube element and copies them into the cube's Measures dictionary.
 * ProcessAsync awaits child content, copies each collected item keyed by its Name, then runs the
 * base processing. AddSelfToParent creates the cube's Measures dictionary only when it is null.
 */
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("measures", ParentTag = "cube", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("measure")]
    [SuppressTagRendering]
    public class PivotDataSourceCubeMeasuresTagHelper : TagHelperCollectionBase<PivotDataSourceCubeMeasureTagHelper>
    {
        [HtmlAttributeNotBound]
        public Dictionary<string, PivotDataSourceCubeMeasureTagHelper> Dimensions { get; set; }

        public PivotDataSourceCubeMeasuresTagHelper() : base(new List<PivotDataSourceCubeMeasureTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            SetMeasures(context);

            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Items go into the cube only if the cube is registered in context.Items; a repeated
        /// measure Name makes Dictionary.Add throw ArgumentException, and a null Name throws
        /// ArgumentNullException.
        /// </summary>
        private void SetMeasures(TagHelperContext context)
        {
            var type = typeof(PivotDataSourceSchemaCubeTagHelper);
            if (context.Items.ContainsKey(type))
            {
                var cubeTagHelper = context.Items[type] as PivotDataSourceSchemaCubeTagHelper;
                foreach (var tagHelper in this)
                {
                    cubeTagHelper.Measures.Add(tagHelper.Name, tagHelper);
                }
            }
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var type = typeof(PivotDataSourceSchemaCubeTagHelper);
            if (context.Items.ContainsKey(type))
            {
                var cubeTagHelper = context.Items[type] as PivotDataSourceSchemaCubeTagHelper;
                // Only a null dictionary is replaced, so measures already copied into the cube are
                // kept.
                if (cubeTagHelper.Measures == null)
                {
                    cubeTagHelper.Measures = new Dictionary<string, PivotDataSourceCubeMeasureTagHelper>();
                }
            }
        }
    }
}
