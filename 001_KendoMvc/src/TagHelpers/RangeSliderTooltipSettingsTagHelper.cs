/*
 * Holds tooltip options for a range slider tag and attaches itself as the parent
 * RangeSliderTagHelper's Tooltip through the shared context items. SerializeSettings turns the
 * bound attributes into client option names. It emits enabled and format only when they are set,
 * and picks a single template entry from an element id, inline markup or a handler name, in that
 * order. Templates is not bound from attributes, and only SerializeTemplates reads it, under the
 * tooltip-template key.
 */
using System;
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers;

using Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

[HtmlTargetElement("slider-tooltip", ParentTag = "kendo-rangeslider", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class RangeSliderTooltipSettingsTagHelper : TagHelperChildBase, ITemplateComponent
{
    [HtmlAttributeNotBound]
    public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

    public RangeSliderTooltipSettingsTagHelper()
    {
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextType = typeof(RangeSliderTagHelper);

        if (context.Items.ContainsKey(parentContextType))
        {
            (context.Items[parentContextType] as RangeSliderTagHelper).Tooltip = this;
        }
    }

    /// <summary>
    /// Returns only the attribute-based settings. Unlike the rating label helper, it does not
    /// consult Templates, so a tooltip-template entry appears only in SerializeTemplates output.
    /// </summary>
    public Dictionary<string, object> Serialize()
    {
        return SerializeSettings();
    }

    public bool? Enabled { get; set; }

    public string Format { get; set; }

    public string Template { get; set; }

    public string TemplateId { get; set; }

    /// <summary>
    /// The getter always returns null. Setting it renders the content through PartialViewToString
    /// into Template, replacing any Template set before, so it feeds the inline-markup branch of
    /// SerializeSettings.
    /// </summary>
    public IHtmlContent TemplateView
    {
        get { return null; }
        set { Template = value.PartialViewToString(); }
    }

    public string TemplateHandler { get; set; }

    internal Dictionary<string, object> SerializeSettings()
    {
        Dictionary<string, object> result = new();

        if (Enabled.HasValue)
        {
            result["enabled"] = Enabled;
        }

        // A null Format is skipped without calling HasValue, because the null-conditional yields
        // null and null == true is false.
        if (Format?.HasValue() == true)
        {
            result["format"] = Format;
        }

        // priority: id > html
        if (!string.IsNullOrEmpty(TemplateId))
        {
            // With TemplateId "tip", HandlerName becomes jQuery(' then IdPrefix and tip, then
            // ').html(). The client evaluates this to read that element's markup. It wins even if
            // Template or TemplateHandler is also set.
            result["template"] = new ClientHandlerDescriptor
            {
                HandlerName = $"jQuery('{IdPrefix}{TemplateId}').html()"
            };
        }
        else if (!string.IsNullOrEmpty(Template))
        {
            result["template"] = Template;
        }
        else if (!string.IsNullOrEmpty(TemplateHandler))
        {
            result["template"] = new ClientHandlerDescriptor
            {
                HandlerName = TemplateHandler
            };
        }

        return result;
    }

    public Dictionary<string, object> SerializeTemplates()
    {
        Dictionary<string, object> result = new();

        // When no tooltip-template entry exists, the result stays empty. When one exists, the
        // stored string is used directly as the handler name.
        if (Templates.TryGetValue(TemplateName, out var tooltip))
        {
            result["template"] = new ClientHandlerDescriptor
            {
                HandlerName = tooltip
            };
        }

        return result;
    }

    private const string TemplateName = "tooltip-template";
}
