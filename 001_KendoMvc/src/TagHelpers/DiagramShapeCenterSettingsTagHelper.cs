/*
 * Carries the x and y of a diagram shape's center and serializes them into a dictionary. The
 * center tag sets itself as the Center of the DiagramShapeTagHelper found in context.Items.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// TagHelper that configures center settings for diagramshape.
    /// </summary>
    [HtmlTargetElement("center", ParentTag = "shape", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramShapeCenterSettingsTagHelper : TagHelperChildBase
    {
        public DiagramShapeCenterSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Links only when a DiagramShapeTagHelper entry is present under its type key.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramShapeTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramShapeTagHelper).Center = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the x.
        /// </summary>
        public double? X { get; set; }
        /// <summary>
        /// Gets or sets the y.
        /// </summary>
        public double? Y { get; set; }

        /// <summary>
        /// Keys are added only for coordinates that are set. X = 0 with Y unset yields {"x": 0},
        /// because the check is HasValue and not the value itself.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (X.HasValue)
            {
                result["x"] = X;
            }

            if (Y.HasValue)
            {
                result["y"] = Y;
            }

            return result;
        }
    }
}
