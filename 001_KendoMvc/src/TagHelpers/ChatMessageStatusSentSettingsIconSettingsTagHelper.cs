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
[HtmlTargetElement("icon", ParentTag = "sent", TagStructure = TagStructure.WithoutEndTag)]
[SuppressTagRendering]
public class ChatMessageStatusSentSettingsIconSettingsTagHelper: TagHelperChildBase
{
    /// <summary>
    /// Creates a new instance of the <see cref="ChatMessageStatusSentSettingsIconSettingsTagHelper"/> class.
    /// </summary>
    public ChatMessageStatusSentSettingsIconSettingsTagHelper()
    {
    }

    /// <inheritdoc />
    public override void Init(TagHelperContext context)
    {
        // Registers this tag under its type in context.Items before base initialisation.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered before base processing so any nested tags have completed.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Attaches to the enclosing sent tag. If that parent is not in context.Items, nothing is
    /// attached.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextItemType = typeof(ChatMessageStatusSettingsSentSettingsTagHelper);

        if (context.Items.ContainsKey(parentContextItemType))
        {
            var parent = context.Items[parentContextItemType] as ChatMessageStatusSettingsSentSettingsTagHelper;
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
		
        // A null or empty name produces no key, so the client keeps its default icon.
        if (Name?.HasValue() == true) {
            settings["name"] = Name;
        }

        if (Variant.HasValue) {
            // The variant is written only when set, using its Serialize extension.
            settings["variant"] = Variant.Serialize();
        }

        return settings;
    }
}
