/*
 * Represents the rotate element of a diagram's editable settings and attaches itself to the
 * editable helper as Rotate. Its fill and stroke children register themselves here.
 * SerializeSettings combines only their non-empty dictionaries. Enabled is not serialized here,
 * because the editable helper uses it to decide between this dictionary and a plain false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("rotate", ParentTag = "editable", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("fill", "stroke")]

    [SuppressTagRendering]
    public class DiagramEditableRotateSettingsTagHelper : TagHelperChildBase
    {
        public DiagramEditableRotateSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Binds to the editable helper stored under its type key. Without that entry, rotate
        /// settings are not used.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                var parent = (DiagramEditableSettingsTagHelper)context.Items[parentKey];
                parent.Rotate = this;
            }
        }

public Dictionary<string, object> Serialize()
{
    return SerializeSettings();
}


public bool? Enabled { get; set; }

[HtmlAttributeNotBound]
public DiagramEditableRotateFillSettingsTagHelper Fill { get; set; }

[HtmlAttributeNotBound]
public DiagramEditableRotateStrokeSettingsTagHelper Stroke { get; set; }

/// <summary>
/// Result contains at most "fill" and "stroke". For example, a rotate tag whose only child is a
/// stroke with width 2 gives {"stroke": {"width": 2}}.
/// </summary>
internal Dictionary<string, object> SerializeSettings()
{
    var result = new Dictionary<string, object>();

    // A child whose own dictionary is empty is skipped entirely rather than written as an empty
    // object.
    if (Fill != null)
    {
        var fillSettings = Fill.Serialize();
        if (fillSettings.Any())
        {
            result["fill"] = fillSettings;
        }
    }
    if (Stroke != null)
    {
        var strokeSettings = Stroke.Serialize();
        if (strokeSettings.Any())
        {
            result["stroke"] = strokeSettings;
        }
    }

    return result;
}
    }
}
