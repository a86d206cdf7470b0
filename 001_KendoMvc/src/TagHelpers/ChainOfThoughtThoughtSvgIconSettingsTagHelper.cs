namespace Kendo.Mvc.TagHelpers;

using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Threading.Tasks;
using Extensions;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using UI;

/// <summary>
/// The settings for  custom <c>svg-icon</c> thought.
/// </summary>
[HtmlTargetElement("svg-icon", ParentTag = "thought", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class ChainOfThoughtThoughtSvgIconSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChainOfThoughtThoughtSvgIconSettingsTagHelper"/> class.
    /// </summary>
    public ChainOfThoughtThoughtSvgIconSettingsTagHelper()
    {
    }

    /// <summary>
    /// Called before the Execute method to initialize this instance.
    /// </summary>
    /// <param name="context">The <see cref="TagHelperContext"/> instance associated with the current HTML element.</param>
    public override void Init(TagHelperContext context)
    {
        // Registering in the context items happens before the base init so that this instance is
        // already visible when its parent is looked up.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <summary>
    /// Replaces the built-in element rendering using the <see cref="ChainOfThoughtThoughtSvgIconSettingsTagHelper.SerializeSettings"/> method.
    /// </summary>
    /// <param name="context">The contextual information associated with the tag helper.</param>
    /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered first so that nested markup is processed before the base
        // processing.
        await output.GetChildContentAsync();
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Adds the <c>ChainOfThoughtThoughtSvgIconSettingsTagHelper</c> to the parent <c>ChainOfThoughtThoughtTagHelper</c> via the <c>AddSelfToContext</c> method.
    /// </summary>
    /// <param name="context" ></param>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        var parentType = typeof(ChainOfThoughtThoughtTagHelper);

        // Outside a thought element nothing is attached. A second svg-icon element inside the same
        // thought replaces the first.
        if (context.Items.ContainsKey(parentType))
        {
            ((ChainOfThoughtThoughtTagHelper)context.Items[parentType]).SvgIconSettings = this;
        }
    }
    /// <summary>
    /// Sets the icon name that will be rendered.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Sets the icon variant that will be rendered.
    /// </summary>
    public IconVariant? Variant { get; set; }

    /// <summary>
    /// Serializes the settings.
    /// </summary>
    public Dictionary<string, object> Serialize() => SerializeSettings();

    internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

        // An unset or empty name is left out, so an icon element with no attributes serializes to
        // an empty dictionary.
        if (Name?.HasValue() == true)
        {
            settings["name"] = Name;
        }

        // The variant is written only when it was set on the element, and then in its serialized
        // form.
        if (Variant.HasValue)
        {
            settings["variant"] = Variant.Serialize();
        }

        return settings;
    }
}
