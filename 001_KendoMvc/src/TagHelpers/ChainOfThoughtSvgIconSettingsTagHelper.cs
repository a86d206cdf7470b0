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
/// The settings for  custom <c>svg-icon</c> chain of thought component.
/// </summary>
[HtmlTargetElement("svg-icon", ParentTag = "kendo-chainofthought", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class ChainOfThoughtSvgIconSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ChainOfThoughtSvgIconSettingsTagHelper"/> class.
    /// </summary>
    public ChainOfThoughtSvgIconSettingsTagHelper()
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
    /// Replaces the built-in element rendering using the <see cref="ChainOfThoughtSvgIconSettingsTagHelper.SerializeSettings"/> method.
    /// </summary>
    /// <param name="context">The contextual information associated with the tag helper.</param>
    /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered first; any nested markup then runs its own tag helpers before
        // the base processing happens.
        await output.GetChildContentAsync();
        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Adds the <c>ChainOfThoughtSvgIconSettingsTagHelper</c> to the parent <c>ChainOfThoughtTagHelper</c> via the <c>AddSelfToContext</c> method.
    /// </summary>
    /// <param name="context" ></param>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        var parentType = typeof(ChainOfThoughtTagHelper);

        // If there is no chain of thought parent in the context, the settings are silently
        // dropped. A second svg-icon element replaces the first.
        if (context.Items.ContainsKey(parentType))
        {
            ((ChainOfThoughtTagHelper)context.Items[parentType]).SvgIconSettings = this;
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
