namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// Represents the &lt;kendo-chat&gt; "message-status-settings" "sent" Tag Helper.
    /// Target element is HTML &lt;sent&gt;.
    /// </summary>
    [HtmlTargetElement("sent", ParentTag = "message-status-settings", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class ChatMessageStatusSettingsSentSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Create a new instance of <see cref="ChatMessageStatusSettingsSentSettingsTagHelper"/>
        /// </summary>
        public ChatMessageStatusSettingsSentSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers this instance in the context before the base initialization runs, so that
            // a nested icon element can find it by type and attach itself.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered first so that the nested icon element has set IconSettings
            // before the base processing hands this instance to the parent.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by its type, which is the key it stored itself under in the
            // shared context items.
            var parentType = typeof(ChatMessageStatusSettingsSettingsTagHelper);

            // If the element is used outside a message-status-settings parent, nothing is attached
            // and the settings are silently dropped.
            if (context.Items.ContainsKey(parentType))
            {
                ((ChatMessageStatusSettingsSettingsTagHelper)context.Items[parentType]).Sent = this;
            }
        }

        /// <summary>
        /// Serializes the settings into a dictionary which can be written as a JSON object.
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Sets the name of the leading icon of the Sent status. Can be used instead of the &lt;icon&gt; configuration.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// An alternative way to provide configuration for the leading icon of the Sent status.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageStatusSentSettingsIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Sets the text which appears in the Sent status.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Sets additional CSS classes which will be set to the Sent status span.
        /// </summary>
        public string CssClass { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // The icon attribute takes precedence: when it is non-empty, a nested icon element is
            // ignored entirely.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var iconSettings = IconSettings.Serialize();
                // An icon element with no name and no variant would serialize to an empty object,
                // so it is omitted rather than written as an empty value.
                if (iconSettings.Any())
                {
                    settings["icon"] = iconSettings;
                }
            }
            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            if (CssClass.HasValue())
            {
                settings["cssClass"] = CssClass;
            }

            // Empty or unset properties are left out, so an element with no attributes yields an
            // empty dictionary, which the parent then skips.
            return settings;
        }
    }
}
