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
[HtmlTargetElement("icon", ParentTag = "seen", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class ChatMessageStatusSeenSettingsIconSettingsTagHelper: TagHelperChildBase
{
    /// <summary>
    /// Creates a new instance of the <see cref="ChatMessageStatusSeenSettingsIconSettingsTagHelper"/> class.
    /// </summary>
    public ChatMessageStatusSeenSettingsIconSettingsTagHelper()
    {
    }

    /// <inheritdoc />
    public override void Init(TagHelperContext context)
    {
        // Registers this tag under its type in context.Items so nested tags can find it.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered first so nested tags run before the base processing.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Attaches to the enclosing seen tag. If that parent is absent from context.Items, this icon
    /// configuration is ignored.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextItemType = typeof(ChatMessageStatusSettingsSeenSettingsTagHelper);

        if (context.Items.ContainsKey(parentContextItemType))
        {
            var parent = context.Items[parentContextItemType] as ChatMessageStatusSettingsSeenSettingsTagHelper;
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
		
        // A null or empty name adds no key, leaving the client default icon for the seen status.
        if (Name?.HasValue() == true) {
            settings["name"] = Name;
        }

        if (Variant.HasValue) {
            // The variant is emitted only when set, converted through its Serialize extension.
            settings["variant"] = Variant.Serialize();
        }

        return settings;
    }
}
