/*
 * Holds the resize options of a diagram's editable element and links itself into the enclosing
 * editable helper as that helper's Resize. A handles child fills Handles. SerializeSettings emits
 * only handles and offset. Enabled is left out here because the editable helper reads it directly
 * to choose between this dictionary and a bare false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("resize", ParentTag = "editable", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("handles")]

    [SuppressTagRendering]
    public class DiagramEditableResizeSettingsTagHelper : TagHelperChildBase
    {
        public DiagramEditableResizeSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// If no editable helper is registered under its type key in context.Items, the resize
        /// settings are dropped silently.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableSettingsTagHelper)context.Items[parentKey];
                parent.Resize = this;
            }
        }

public Dictionary<string, object> Serialize()
{
    return SerializeSettings();
}


public bool? Enabled { get; set; }

[HtmlAttributeNotBound]
public DiagramEditableResizeHandlesSettingsTagHelper Handles { get; set; }

public double? Offset { get; set; }

internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    // Handles is nested only when its own dictionary has at least one key, so a handles element
    // without attributes or children leaves no trace.
    if (Handles != null)
    {
        var handlesSettings = Handles.Serialize();
        if (handlesSettings.Any())
        {
            result["handles"] = handlesSettings;
        }
    }
    if (Offset.HasValue)
    {
        result["offset"] = Offset;
    }

    return result;
}
    }
}
