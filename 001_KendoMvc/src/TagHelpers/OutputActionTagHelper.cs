/*
 * Defines the output-action tag, whose options are written into a dictionary of only the values
 * that were set. During processing the item adds itself to an InlineAIPromptOutputActionsTagHelper
 * found in context.Items under that type.
 */
namespace Kendo.Mvc.TagHelpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

[HtmlTargetElement("output-action", ParentTag = "output-actions", TagStructure = TagStructure.NormalOrSelfClosing)]
public class OutputActionTagHelper : TagHelperCollectionItemBase
{
    public string Command { get; set; }

    public string Text { get; set; }

    public string Icon { get; set; }

    [HtmlAttributeNotBound]
    public InlineAIPromptOutputActionIconSettingsTagHelper IconSettings { get; set; }

    public string Title { get; set; }

    public Kendo.Mvc.UI.ThemeColor? ThemeColor { get; set; }

    public Kendo.Mvc.UI.Rounded? Rounded { get; set; }

    public Kendo.Mvc.UI.FillMode? FillMode { get; set; }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// The item is added only if the parent helper has stored itself in context.Items under its own
    /// type; otherwise it is dropped without error.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        var typeKey = typeof(InlineAIPromptOutputActionsTagHelper);

        if (context.Items.ContainsKey(typeKey))
        {
            (context.Items[typeKey] as InlineAIPromptOutputActionsTagHelper).Add(this);
        }
    }

    /// <summary>
    /// Null options and strings for which HasValue() fails are left out, so the dictionary holds
    /// only keys that were actually set.
    /// </summary>
    public Dictionary<string, object> Serialize()
    {
        var result = new Dictionary<string, object>();

        if (Command?.HasValue() == true)
        {
            result["command"] = Command;
        }

        if (Text?.HasValue() == true)
        {
            result["text"] = Text;
        }

        // IconSettings takes priority over Icon, which is used only when IconSettings is null or
        // serializes to an empty dictionary. For example, empty settings plus Icon "x" yield icon
        // "x".
        if (IconSettings != null)
        {
            var iconSettingsSerialized = IconSettings.Serialize();

            if (iconSettingsSerialized.Any())
            {
                result["icon"] = iconSettingsSerialized;
            }
            else if (Icon?.HasValue() == true)
            {
                result["icon"] = Icon;
            }
        }
        else if (Icon?.HasValue() == true)
        {
            result["icon"] = Icon;
        }

        if (Title?.HasValue() == true)
        {
            result["title"] = Title;
        }

        // Enum values go through their extension Serialize methods rather than ToString, so the
        // stored value is whatever string form those methods produce.
        if (ThemeColor.HasValue)
        {
            result["themeColor"] = Kendo.Mvc.UI.ThemeColorExtensions.Serialize(ThemeColor.Value);
        }

        if (Rounded.HasValue)
        {
            result["rounded"] = Kendo.Mvc.UI.RoundedExtensions.Serialize(Rounded.Value);
        }

        if (FillMode.HasValue)
        {
            result["fillMode"] = Kendo.Mvc.UI.FillModeExtensions.Serialize(FillMode.Value);
        }

        return result;
    }
}
