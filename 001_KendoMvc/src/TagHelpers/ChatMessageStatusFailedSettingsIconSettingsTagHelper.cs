namespace Kendo.Mvc.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// The TagHelper for a Icon.
/// </summary>
[HtmlTargetElement("icon", ParentTag = "failed", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class ChatMessageStatusFailedSettingsIconSettingsTagHelper: TagHelperChildBase
{
    /// <summary>
    /// Creates a new instance of the <see cref="ChatMessageStatusFailedSettingsIconSettingsTagHelper"/> class.
    /// </summary>
    public ChatMessageStatusFailedSettingsIconSettingsTagHelper()
    {
    }

    /// <inheritdoc />
    public override void Init(TagHelperContext context)
    {
        // Registers this tag under its type in context.Items before base initialisation, for
        // lookups by nested tags.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered before base processing so nested tags have already run.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Attaches to the enclosing failed tag. If no such parent is in context.Items, the icon
    /// settings are never attached.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextItemType = typeof(ChatMessageStatusSettingsFailedSettingsTagHelper);

        if (context.Items.ContainsKey(parentContextItemType))
        {
            var parent = context.Items[parentContextItemType] as ChatMessageStatusSettingsFailedSettingsTagHelper;
            parent.IconSettings = this;
        }
    }

    /// <summary>
    /// Gets the name/value paris which will be serialized to the template
    /// </summary>
    public Dictionary<string, object> Serialize()
    {
        return SerializeSettings();
    }

	/// <summary>
    ///  Specifies the name of the desired Kendo UI for jQuery Font, Flat or Material Design Icon.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    ///  Specifies the appearance of the Kendo UI for jQuery Icon.
    /// </summary>
    public IconVariant? Variant { get; set; }

    internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();
		
        // A null or empty name is skipped so the client falls back to its default failed icon.
        if (Name?.HasValue() == true) {
            settings["name"] = Name;
        }

        if (Variant.HasValue) {
            // The variant is written only when set, converted through its Serialize extension.
            settings["variant"] = Variant.Serialize();
        }

        return settings;
    }
}
