namespace Kendo.Mvc.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// The TagHelper for a Seen.
/// </summary>
[HtmlTargetElement("seen", ParentTag = "message-status-settings", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("icon")]
[SuppressTagRendering]
public class ChatMessageStatusSettingsSeenSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Creates a new instance of the <see cref="ChatMessageStatusSettingsSeenSettingsTagHelper"/> class.
    /// </summary>
    public ChatMessageStatusSettingsSeenSettingsTagHelper()
    {
    }

    /// <inheritdoc />
    public override void Init(TagHelperContext context)
    {
        // Registers this tag under its type so the nested icon tag can set IconSettings on it.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Child content is rendered first so the icon child has attached before serialization.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Attaches to the enclosing message-status-settings tag. With no such entry in context.Items,
    /// the seen settings are ignored.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextItemType = typeof(ChatMessageStatusSettingsSettingsTagHelper);

        if (context.Items.ContainsKey(parentContextItemType))
        {
            var parent = context.Items[parentContextItemType] as ChatMessageStatusSettingsSettingsTagHelper;
            parent.Seen = this;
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
    /// Specifies the name of the desired Kendo UI for jQuery Font, Flat or Material Design Icon.
    /// </summary>
    [HtmlAttributeName("icon")]
    public string Icon { get; set; }

    /// <summary>
    /// Configures the Icon component options.
    /// </summary>
    [HtmlAttributeNotBound]
    public ChatMessageStatusSeenSettingsIconSettingsTagHelper IconSettings { get; set; }

    /// <summary>
    ///  Specifies the text of the tag that represents the `seen` message status.
    /// </summary>
    public string Text { get; set; }

    /// <summary>
    ///  Sets additional CSS classes to the `seen` tag of the message status area.
    /// </summary>
    public string CssClass { get; set; }

    internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

        // A non-empty icon attribute overrides any nested icon tag. Only one form of icon is ever
        // emitted.
        if (Icon?.HasValue() == true)
        {
            settings["icon"] = Icon;
        }
        else if (IconSettings is not null)
        {
            var iconSettings = IconSettings.Serialize();

            // An empty icon-child configuration emits no icon key, not an empty object.
            if (iconSettings.Any())
            {
                settings["icon"] = iconSettings;
            }
        }
		
        // Text and cssClass are written only when non-empty, otherwise the client defaults apply.
        if (Text?.HasValue() == true) {
            settings["text"] = Text;
        }

        if (CssClass?.HasValue() == true) {
            settings["cssClass"] = CssClass;
        }

        return settings;
    }
}
