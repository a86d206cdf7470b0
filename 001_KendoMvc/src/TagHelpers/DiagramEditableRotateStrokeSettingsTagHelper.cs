/*
 * Captures the color and width of the rotation adorner's outline from a stroke element under
 * rotate. It registers itself as the rotate helper's Stroke, and only the attributes that were set
 * are serialized.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("stroke", ParentTag = "rotate", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramEditableRotateStrokeSettingsTagHelper : TagHelperChildBase
    {
        public DiagramEditableRotateStrokeSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Uses the same stroke tag name as the resize handles helper; the ParentTag of rotate
        /// routes this element here, and it attaches to the rotate helper only if one is found in
        /// context.Items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableRotateSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableRotateSettingsTagHelper)context.Items[parentKey];
                parent.Stroke = this;
            }
        }

public Dictionary<string, object> Serialize()
{
    return SerializeSettings();
}


public string Color { get; set; }

public double? Width { get; set; }

/// <summary>
/// Color needs a value and Width needs HasValue before either is written, so omitted attributes
/// never appear as nulls.
/// </summary>
internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    if (Color?.HasValue() == true)
    {
        result["color"] = Color;
    }
    if (Width.HasValue)
    {
        result["width"] = Width;
    }

    return result;
}
    }
}
