/*
 * Groups the display settings for the four message statuses: sent, delivered, seen and failed.
 * Each status object is serialized in turn, and its key is added only when it produced at least
 * one entry, so statuses left at their defaults add nothing to the output.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Infrastructure;

    public class ChatMessageStatusSettingsSettings : JsonObject
    {
        public ChatMessageStatusSettingsSettings()
        {
            // All four status objects are created here because Serialize calls ToJson on each one
            // without a null check, so each must exist.
            this.Sent = new ChatMessageStatusSettingsSentSettings();
            this.Delivered = new ChatMessageStatusSettingsDeliveredSettings();
            this.Seen = new ChatMessageStatusSettingsSeenSettings();
            this.Failed = new ChatMessageStatusSettingsFailedSettings();
        }

        public ChatMessageStatusSettingsSentSettings Sent { get; set; }

        public ChatMessageStatusSettingsDeliveredSettings Delivered { get; set; }

        public ChatMessageStatusSettingsSeenSettings Seen { get; set; }

        public ChatMessageStatusSettingsFailedSettings Failed { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // If only Seen.Text is set, the output holds just a "seen" key; the sent, delivered
            // and failed keys are left out.
            var sentJson = Sent.ToJson();
            if (sentJson.Any())
            {
                json["sent"] = sentJson;
            }

            var deliveredJson = Delivered.ToJson();
            if (deliveredJson.Any())
            {
                json["delivered"] = deliveredJson;
            }

            var seenJson = Seen.ToJson();
            if (seenJson.Any())
            {
                json["seen"] = seenJson;
            }

            var failedJson = Failed.ToJson();
            if (failedJson.Any())
            {
                json["failed"] = failedJson;
            }

        }
    }
}
