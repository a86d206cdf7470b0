/*
 * Collects icon settings, a name and an optional variant, from a self-closing
 * textarea-prefix-options-icon tag nested in prefix-options. During Init it registers itself in
 * the shared tag helper context. Through AddSelfToParent it attaches itself as IconSettings on the
 * enclosing TextAreaPrefixOptionsSettingsTagHelper. That parent can then call Serialize to get a
 * dictionary holding only the values that were set.
 */
namespace Kendo.Mvc.TagHelpers
{
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

[HtmlTargetElement("textarea-prefix-options-icon", ParentTag = "prefix-options", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class TextAreaPrefixOptionsIconSettingsTagHelper : TagHelperChildBase
{
    public TextAreaPrefixOptionsIconSettingsTagHelper() : base()
    {
    }

    public override void Init(TagHelperContext context)
    {
        AddSelfToContext(context);
        base.Init(context);
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        await output.GetChildContentAsync();
        await base.ProcessAsync(context, output);
    }

    protected override void AddSelfToParent(TagHelperContext context)
    {
        var parentTagHelperType = typeof(TextAreaPrefixOptionsSettingsTagHelper);

        // When no parent of that type is in context.Items, nothing is attached and the settings
        // are silently dropped.
        if (context.Items.ContainsKey(parentTagHelperType))
        {
            (context.Items[parentTagHelperType] as TextAreaPrefixOptionsSettingsTagHelper).IconSettings = this;
        }
    }

    public Dictionary<string, object> Serialize()
    {
        return this.SerializeSettings();
    }

    public string Name { get; set; }

    public IconVariant? Variant { get; set; }

    internal Dictionary<string, object> SerializeSettings()
    {
        var result = new Dictionary<string, object>();

        // A null name, or one that fails HasValue, leaves the "name" key out.
        if (Name?.HasValue() == true)
        {
            result["name"] = Name;
        }

        // An unset Variant adds no "variant" key, so a bare tag serializes to an empty dictionary.
        if (Variant.HasValue)
        {
            result["variant"] = Variant.Serialize();
        }

        return result;
    }
}

}
