using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.TagHelpers;

[HtmlTargetElement("navigatable", ParentTag = "kendo-diagram")]
[SuppressTagRendering]
public class DiagramNavigatableSettingsTagHelper : TagHelperChildBase
{
    public bool? Disabled { get; set; }
    public double? SmallStep { get; set; }
    public double? LargeStep { get; set; }

    public DiagramNavigatableSettingsTagHelper() : base() { }

    public override void Init(TagHelperContext context)
    {
        AddSelfToContext(context);
        base.Init(context);
    }

    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Awaiting the child content makes Razor run any nested tag helpers before this one
        // finishes its own processing.
        await output.GetChildContentAsync();
        await base.ProcessAsync(context, output);
    }

    protected override void AddSelfToParent(TagHelperContext context)
    {
        var key = typeof(DiagramTagHelper);
        // The parent is looked up by its type as the key; if no DiagramTagHelper is registered in
        // the context, these settings are not attached anywhere.
        if (context.Items.ContainsKey(key))
        {
            var tagHelper = context.Items[key] as DiagramTagHelper;
            // Assigning the property replaces any navigatable settings set earlier on the same
            // diagram.
            tagHelper!.Navigatable = this;
        }
    }

    public Dictionary<string, object?> Serialize() => SerializeSettings();

    internal Dictionary<string, object?> SerializeSettings()
    {
        // Only properties that were set become keys, so unset attributes are left out. For
        // example, SmallStep = 0.5 alone gives {"smallStep": 0.5}.
        var settings = new Dictionary<string, object?>();

        if (Disabled.HasValue)
        {
            settings["disabled"] = Disabled;
        }

        if (SmallStep.HasValue)
        {
            settings["smallStep"] = SmallStep;
        }

        if (LargeStep.HasValue)
        {
            settings["largeStep"] = LargeStep;
        }

        return settings;
    }
}
