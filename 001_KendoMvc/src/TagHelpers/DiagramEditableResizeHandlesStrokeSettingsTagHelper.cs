/*
 * Collects the color, dash type and width written on a stroke element nested inside handles. It
 * then gives itself to the enclosing handles helper, so that helper can embed these values when it
 * serializes. Only attributes that were actually given become keys in the resulting dictionary.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("stroke", ParentTag = "handles", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramEditableResizeHandlesStrokeSettingsTagHelper : TagHelperChildBase
    {
        public DiagramEditableResizeHandlesStrokeSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Looks up the enclosing handles helper under its type key in context.Items and sets
        /// itself as that helper's Stroke. If there is no such entry, nothing is attached and this
        /// stroke's attributes never reach the output.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableResizeHandlesSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableResizeHandlesSettingsTagHelper)context.Items[parentKey];
                parent.Stroke = this;
            }
        }

public Dictionary<string, object> Serialize()
{
    return SerializeSettings();
}


public string Color { get; set; }

public DiagramDashType? DashType { get; set; }

public double? Width { get; set; }

/// <summary>
/// A null or valueless Color adds no key, and neither does a null DashType or Width, so a bare
/// stroke tag yields an empty dictionary. DashType is converted through Serialize before it is
/// stored.
/// </summary>
internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    if (Color?.HasValue() == true)
    {
        result["color"] = Color;
    }
    if (DashType.HasValue)
    {
        result["dashType"] = DashType.Serialize();
    }
    if (Width.HasValue)
    {
        result["width"] = Width;
    }

    return result;
}
    }
}
