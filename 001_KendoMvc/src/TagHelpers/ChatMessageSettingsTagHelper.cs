namespace Kendo.Mvc.TagHelpers;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

/// <summary>
/// The TagHelper for a MessageSettings.
/// </summary>
[HtmlTargetElement("author-message-settings", ParentTag = "kendo-chat", TagStructure = TagStructure.NormalOrSelfClosing)]
[HtmlTargetElement("receiver-message-settings", ParentTag = "kendo-chat", TagStructure = TagStructure.NormalOrSelfClosing)]
[RestrictChildren("message-template", "message-content-template", "message-toolbar-actions", "message-actions")]
[SuppressTagRendering]
public class ChatMessageSettingsTagHelper : TagHelperChildBase, ITemplateComponent
{
    private const string MessageTemplateName = "message-template";
    private const string MessageContentTemplateName = "message-content-template";

    /// <summary>
    /// Gets the templates dictionary.
    /// </summary>
    [HtmlAttributeNotBound]
    public IDictionary<string, string> Templates { get; } = new Dictionary<string, string>();

    /// <summary>
    /// Creates a new instance of the <see cref="ChatMessageSettingsTagHelper"/> class.
    /// </summary>
    public ChatMessageSettingsTagHelper()
    {
    }

    /// <inheritdoc />
    public override void Init(TagHelperContext context)
    {
        // Registers this tag in context.Items under its own type before base initialisation, so
        // nested template and action tags can find it while they run.
        AddSelfToContext(context);
        base.Init(context);
    }

    /// <inheritdoc />
    public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
    {
        // Rendering the child content first runs the nested tags, so templates and action lists
        // are attached before the base step.
        await output.GetChildContentAsync();

        await base.ProcessAsync(context, output);
    }

    /// <summary>
    /// Links this tag into the enclosing kendo-chat. If no ChatTagHelper is in context.Items, the
    /// settings are silently not attached.
    /// </summary>
    protected override void AddSelfToParent(TagHelperContext context)
    {
        Type parentContextItemType = typeof(ChatTagHelper);

        if (context.Items.ContainsKey(parentContextItemType))
        {
            var parent = context.Items[parentContextItemType] as ChatTagHelper;

            // Only the tag name tells the two slots apart. Any name other than
            // receiver-message-settings fills the author slot.
            if (context.TagName == "receiver-message-settings")
            {
                parent.ReceiverMessageSettings = this;
            }
            else
            {
                parent.AuthorMessageSettings = this;
            }
        }
    }

    /// <summary>
    /// Gets the name/value paris which will be serialized to the template
    /// </summary>
    public Dictionary<string, object> Serialize()
    {
        // Attribute-driven settings come first, then template child tags. Both can produce the
        // messageTemplate and messageContentTemplate keys, so the result for those keys depends on
        // how Merge treats duplicates.
        var settings = SerializeSettings();
        settings.Merge(SerializeTemplates());

        return settings;
    }

    /// <summary>
    ///  Determines whether the avatar of the message author or recipient appears in the Chat.
    /// </summary>
    public bool? ShowAvatar { get; set; }

    /// <summary>
    ///  Determines whether the username of the message author or recipient appears in the Chat.
    /// </summary>
    public bool? ShowUsername { get; set; }

    /// <summary>
    ///  Determines the maximum width of a message bubble in the Chat.
    /// </summary>
    public ChatMessageWidth? MessageWidthMode { get; set; }

    /// <summary>
    ///  Determines whether the message bubbles can display less content than the total message length on initial rendering and ways to expand the collapsed message.
    /// </summary>
    public bool? AllowMessageCollapse { get; set; }

    /// <summary>
    ///  Determines the way in which the content inside the chat item is rendered.
    /// </summary>
    public string MessageTemplateHandler { get; set; }

    /// <summary>
    ///  Executes a JavaScript function before rendering the content of the message
    /// </summary>
    public string MessageContentTemplateHandler { get; set; }

    /// <summary>
    ///  Configures the file actions for the Chat message bubble.
    /// </summary>
    public bool? EnableFileActions { get; set; }

    /// <summary>
    ///  Configures the context menu actions for the Chat message bubble.
    /// </summary>
    public bool? EnableContextMenuActions { get; set; }

    /// <summary>
    ///  Configures the action buttons for the selected Chat message bubble.
    /// </summary>
    [HtmlAttributeNotBound]
    public ChatMessageSettingsMessageToolbarActionsTagHelper MessageToolbarActions { get; set; }

    /// <summary>
    ///  Configures the content menu actions for the Chat message bubble.
    /// </summary>
    [HtmlAttributeNotBound]
    public ChatMessageSettingsMessageActionsTagHelper MessageActions { get; set; }

    /// <summary>
    /// Emits only the options the page actually set. Unset nullable values and empty handler names
    /// are left out, so the client keeps its own defaults.
    /// </summary>
    internal Dictionary<string, object> SerializeSettings()
    {
        var settings = new Dictionary<string, object>();

        if (ShowAvatar.HasValue)
        {
            settings["showAvatar"] = ShowAvatar;
        }

        if (ShowUsername.HasValue)
        {
            settings["showUsername"] = ShowUsername;
        }

        if (MessageWidthMode.HasValue)
        {
            // The enum is converted through its Serialize extension rather than stored raw, so the
            // client receives its option value.
            settings["messageWidthMode"] = MessageWidthMode.Serialize();
        }

        if (AllowMessageCollapse.HasValue)
        {
            settings["allowMessageCollapse"] = AllowMessageCollapse;
        }

        // The handler name is wrapped in a ClientHandlerDescriptor so it is emitted as a reference
        // to a client function, not as a quoted string.
        if (MessageTemplateHandler.HasValue())
        {
            settings["messageTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageTemplateHandler };
        }

        if (MessageContentTemplateHandler.HasValue())
        {
            settings["messageContentTemplate"] = new ClientHandlerDescriptor { HandlerName = MessageContentTemplateHandler };
        }

        if (EnableFileActions.HasValue)
        {
            settings["enableFileActions"] = EnableFileActions;
        }

        if (EnableContextMenuActions.HasValue)
        {
            settings["enableContextMenuActions"] = EnableContextMenuActions;
        }

        if (MessageToolbarActions is not null)
        {
            // Select is deferred. Any() below enumerates it once, and the stored sequence runs
            // each item's Serialize again whenever it is enumerated later.
            var messageToolbarActions = MessageToolbarActions.Select(i => i.Serialize());

            // An action tag with no items adds no key, so the client does not receive an empty
            // list that would replace its default actions.
            if (messageToolbarActions.Any())
            {
                settings["messageToolbarActions"] = messageToolbarActions;
            }
        }

        if (MessageActions is not null)
        {
            var messageActions = MessageActions.Select(i => i.Serialize());

            if (messageActions.Any())
            {
                settings["messageActions"] = messageActions;
            }
        }

        return settings;
    }

    /// <summary>
    /// Reads templates that child tags put into Templates under their tag names. Keys other than
    /// the two constants are ignored.
    /// </summary>
    internal Dictionary<string, object> SerializeTemplates()
    {
        var properties = new Dictionary<string, object>();

        // The stored value is passed on as a handler name, the same shape the
        // MessageTemplateHandler attribute produces.
        if (Templates.TryGetValue(MessageTemplateName, out string value))
        {
            properties["messageTemplate"] = new ClientHandlerDescriptor { HandlerName = value };
        }

        if (Templates.TryGetValue(MessageContentTemplateName, out string value2))
        {
            properties["messageContentTemplate"] = new ClientHandlerDescriptor { HandlerName = value2 };
        }

        return properties;
    }
}
