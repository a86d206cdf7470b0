/*
 * Holds the fill, height, width and stroke of a diagram's resize handles and attaches itself as
 * Handles of the enclosing resize tag; Serialize keeps only what was set.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;handles&gt; in &lt;resize&gt;: the size of the resize handles and their &lt;stroke&gt;.
    /// </summary>
    [HtmlTargetElement("handles", ParentTag = "resize", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("stroke")]
    [SuppressTagRendering]
    public class DiagramEditableResizeHandlesSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public DiagramEditableResizeHandlesStrokeSettingsTagHelper Stroke { get; set; }

        public string Fill { get; set; }

        /// <summary>
        /// Height and width are written as given when set, zero included.
        /// </summary>
        public double? Height { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Nothing attaches when no resize tag is in the context items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableResizeSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramEditableResizeSettingsTagHelper)context.Items[parentKey]).Handles = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // Fill is skipped when null or empty, so fill="" adds no key.
            if (!string.IsNullOrEmpty(Fill))
            {
                result["fill"] = Fill;
            }
            if (Height.HasValue)
            {
                result["height"] = Height;
            }
            // The stroke child is added only when it produced settings, so an empty stroke tag
            // leaves no key.
            var stroke = Stroke?.Serialize();
            if (stroke != null && stroke.Any())
            {
                result["stroke"] = stroke;
            }
            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
