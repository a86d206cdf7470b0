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
[HtmlTargetElement("icon", ParentTag = "delivered", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class ChatMessageStatusDeliveredSettingsIconSettingsTagHelper: TagHelperChildBase
{
    /// <summary>
    /// Creates a new instance of the <see cref="ChatMessageStatusDeliveredSettingsIconSettingsTagHelper"/> class.
    /// </summary>
    public ChatMessageStatusDeliveredSettingsIconSettingsTagHelper()
    {
    }

    /// <inheritdoc />
    public override void Init(TagHelperContext context)
    {
        // Registers this tag under its type so nested tags of the delivered status can locate it
        // in context.Items.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered first so any nested tags finish before the base processing
        // runs.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Attaches to the enclosing delivered tag. Without that parent in context.Items nothing is
    /// attached, and the icon settings are dropped.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextItemType = typeof(ChatMessageStatusSettingsDeliveredSettingsTagHelper);

        if (context.Items.ContainsKey(parentContextItemType))
        {
            var parent = context.Items[parentContextItemType] as ChatMessageStatusSettingsDeliveredSettingsTagHelper;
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
		
        // The null-conditional check means a missing or empty name emits no key, and the client
        // keeps its default icon.
        if (Name?.HasValue() == true) {
            settings["name"] = Name;
        }

        if (Variant.HasValue) {
            // The variant is emitted through its Serialize extension, and only when one was set.
            settings["variant"] = Variant.Serialize();
        }

        return settings;
    }
}
