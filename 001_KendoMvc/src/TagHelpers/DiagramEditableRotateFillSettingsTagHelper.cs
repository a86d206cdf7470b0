/*
 * Gathers the fill color and opacity for the rotation adorner from a fill element inside rotate.
 * It hands itself to the enclosing rotate helper, which nests this dictionary under "fill" when it
 * is not empty.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("fill", ParentTag = "rotate", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramEditableRotateFillSettingsTagHelper : TagHelperChildBase
    {
        public DiagramEditableRotateFillSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as Fill on the rotate helper found in context.Items. If there is none, the
        /// fill is ignored.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableRotateSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableRotateSettingsTagHelper)context.Items[parentKey];
                parent.Fill = this;
            }
        }

public Dictionary<string, object> Serialize()
{
    return SerializeSettings();
}


public string Color { get; set; }

public double? Opacity { get; set; }

/// <summary>
/// Each key is added only when its value is present, so a fill tag with no attributes produces an
/// empty dictionary, and the rotate helper then omits "fill".
/// </summary>
internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    if (Color?.HasValue() == true)
    {
        result["color"] = Color;
    }
    if (Opacity.HasValue)
    {
        result["opacity"] = Opacity;
    }

    return result;
}
    }
}
