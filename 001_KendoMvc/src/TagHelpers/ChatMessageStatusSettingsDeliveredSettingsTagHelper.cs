namespace Kendo.Mvc.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// The TagHelper for a Delivered.
/// </summary>
[HtmlTargetElement("delivered", ParentTag = "message-status-settings", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("icon")]
[SuppressTagRendering]
public class ChatMessageStatusSettingsDeliveredSettingsTagHelper : TagHelperChildBase
{
    /// <summary>
    /// Creates a new instance of the <see cref="ChatMessageStatusSettingsDeliveredSettingsTagHelper"/> class.
    /// </summary>
    public ChatMessageStatusSettingsDeliveredSettingsTagHelper()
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
        // Rendering child content first lets the icon child attach its IconSettings before this
        // tag is serialized.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Attaches to the enclosing message-status-settings tag. Without it in context.Items, the
    /// delivered settings are dropped.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextItemType = typeof(ChatMessageStatusSettingsSettingsTagHelper);

        if (context.Items.ContainsKey(parentContextItemType))
        {
            var parent = context.Items[parentContextItemType] as ChatMessageStatusSettingsSettingsTagHelper;
            parent.Delivered = this;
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
    public ChatMessageStatusDeliveredSettingsIconSettingsTagHelper IconSettings { get; set; }

    /// <summary>
    ///  Specifies the text of the tag that represents the `delivered` message status.
    /// </summary>
    public string Text { get; set; }

    /// <summary>
    ///  Sets additional CSS classes to the `delivered` tag of the message status area.
    /// </summary>
    public string CssClass { get; set; }

    internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

        // The icon attribute takes priority. When it is non-empty, a nested icon tag is ignored
        // entirely. For example, icon="check" plus an icon child emits just "check".
        if (Icon?.HasValue() == true)
        {
            settings["icon"] = Icon;
        }
        else if (IconSettings is not null)
        {
            var iconSettings = IconSettings.Serialize();

            // An icon child with neither name nor variant yields an empty dictionary, so no icon
            // key is emitted rather than an empty object.
            if (iconSettings.Any())
            {
                settings["icon"] = iconSettings;
            }
        }
		
        // Text and cssClass are included only when non-empty, so the client defaults stay in
        // effect otherwise.
        if (Text?.HasValue() == true) {
            settings["text"] = Text;
        }

        if (CssClass?.HasValue() == true) {
            settings["cssClass"] = CssClass;
        }

        return settings;
    }
}
