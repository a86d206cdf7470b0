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
    /// Represents the &lt;kendo-chat&gt; "message-status-settings" Tag Helper.
    /// Target element is HTML &lt;message-status-settings&gt;.
    /// </summary>
    [HtmlTargetElement("message-status-settings", ParentTag = "kendo-chat", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("sent", "delivered", "seen", "failed")]
    [SuppressTagRendering]
    public class ChatMessageStatusSettingsSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Create a new instance of <see cref="ChatMessageStatusSettingsSettingsTagHelper"/>
        /// </summary>
        public ChatMessageStatusSettingsSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Must be in the context before the children run, because the sent, delivered, seen
            // and failed elements look this instance up by type to attach themselves.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the children fills Sent, Delivered, Seen and Failed; the base processing
            // afterwards registers this instance with the chat.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Keyed by the chat tag helper type, which is how the chat element publishes itself to
            // its descendants.
            var parentType = typeof(ChatTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                ((ChatTagHelper)context.Items[parentType]).MessageStatusSettings = this;
            }
        }

        /// <summary>
        /// Serializes the settings into a dictionary which can be written as a JSON object.
        /// </summary>
        public Dictionary<string, object> Serialize() => SerializeSettings();

        /// <summary>
        /// Configures the Sent status of the Chat messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageStatusSettingsSentSettingsTagHelper Sent { get; set; }

        /// <summary>
        /// Configures the Delivered status of the Chat messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageStatusSettingsDeliveredSettingsTagHelper Delivered { get; set; }

        /// <summary>
        /// Configures the Seen status of the Chat messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageStatusSettingsSeenSettingsTagHelper Seen { get; set; }

        /// <summary>
        /// Configures the Failed status of the Chat messages.
        /// </summary>
        [HtmlAttributeNotBound]
        public ChatMessageStatusSettingsFailedSettingsTagHelper Failed { get; set; }

        /// <summary>
        /// Each status is written only when it was declared and produced at least one setting. For
        /// example, a sent element with only text "Sent" gives a "sent" entry holding only "text",
        /// while an empty delivered element adds no "delivered" key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // A status element that was never declared leaves its property null, so it is checked
            // before serializing.
            if (Sent != null)
            {
                var sentSettings = Sent.Serialize();
                if (sentSettings.Any())
                {
                    settings["sent"] = sentSettings;
                }
            }
            if (Delivered != null)
            {
                var deliveredSettings = Delivered.Serialize();
                if (deliveredSettings.Any())
                {
                    settings["delivered"] = deliveredSettings;
                }
            }
            if (Seen != null)
            {
                var seenSettings = Seen.Serialize();
                if (seenSettings.Any())
                {
                    settings["seen"] = seenSettings;
                }
            }
            if (Failed != null)
            {
                var failedSettings = Failed.Serialize();
                if (failedSettings.Any())
                {
                    settings["failed"] = failedSettings;
                }
            }

            // If no status contributes a setting, the result is empty.
            return settings;
        }
    }
}
