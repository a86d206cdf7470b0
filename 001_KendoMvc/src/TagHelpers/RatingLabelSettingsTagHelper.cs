/*
 * Holds label options for a rating tag under either a kendo-rating or rating-editor parent, and
 * attaches itself as the RatingTagHelper's Label when that type is stored in the context items.
 * Serialize first takes the template chosen by SerializeSettings from an element id, inline markup
 * or a handler name, in that priority. A label-template entry in Templates may then replace it.
 */
using System;
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers;

using Extensions;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

[HtmlTargetElement("label", ParentTag = "kendo-rating", TagStructure = TagStructure.NormalOrSelfClosing)]
[HtmlTargetElement("label", ParentTag = "rating-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("label-template")]
[SuppressTagRendering]
public class RatingLabelSettingsTagHelper : TagHelperChildBase, ITemplateComponent
{
    private const string LabelTemplateName = "label-template";

    [HtmlAttributeNotBound]
    public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

    public RatingLabelSettingsTagHelper()
    {
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await base.ProcessAsync(context, output);
    }

    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextType = typeof(RatingTagHelper);

        if (context.Items.ContainsKey(parentContextType))
        {
            (context.Items[parentContextType] as RatingTagHelper).Label = this;
        }
    }

    public Dictionary<string, object> Serialize()
    {
        Dictionary<string, object> result = SerializeSettings();
        // This check runs after SerializeSettings, so a label-template entry overwrites any
        // template built from TemplateId, Template or TemplateHandler. For example, if both
        // TemplateId and a label-template are present, the label-template handler is emitted.
        if (Templates.ContainsKey(LabelTemplateName))
        {
            result["template"] = new ClientHandlerDescriptor { HandlerName = Templates[LabelTemplateName] };
        }

        return result;
    }

    public bool? Enabled { get; set; }

    public string Template { get; set; }

    public string TemplateId { get; set; }

    /// <summary>
    /// The getter always returns null. Assigning it renders the content into Template, overwriting
    /// any earlier Template value.
    /// </summary>
    public IHtmlContent TemplateView
    {
        get { return null; }
        set { Template = value.PartialViewToString(); }
    }

    public string TemplateHandler { get; set; }

    /// <summary>
    /// Only the template key can be produced here. When TemplateId, Template and TemplateHandler
    /// are all null or empty, the dictionary is returned empty.
    /// </summary>
    internal Dictionary<string, object> SerializeSettings()
    {
        Dictionary<string, object> result = new();

        // priority: id > html
        if (!string.IsNullOrEmpty(TemplateId))
        {
            // For TemplateId "lbl", the handler text is jQuery(' followed by IdPrefix and lbl,
            // then ').html(), which the client evaluates to read that element's markup.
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
}
