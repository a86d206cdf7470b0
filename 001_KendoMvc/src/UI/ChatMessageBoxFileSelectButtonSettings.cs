/*
 * Configures the message box's file select button and writes its options for the client. The
 * constructor creates Restrictions so that Serialize can always call ToJson on it. Each remaining
 * option is emitted only when it is set.
 */
namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;

    public class ChatMessageBoxFileSelectButtonSettings : JsonObject
    {
        public ChatMessageBoxFileSelectButtonSettings()
        {
            this.Enabled = true;
            this.Restrictions = new ChatMessageBoxFileSelectButtonRestrictionsSettings();
        }

        public bool Enabled { get; set; }

        public bool? Enable { get; set; }

        public ChatMessageBoxFileSelectButtonRestrictionsSettings Restrictions { get; set; }

        public bool? Multiple { get; set; }

        public string Accept { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Enable is written as its unwrapped bool and only when it is explicitly true or
            // false.
            if (this.Enable.HasValue)
            {
                json["enable"] = this.Enable.Value;
            }

            // Restrictions must not be null here. Its dictionary is added only when it holds at
            // least one limit.
            IDictionary<string, object> restrictionsJson = this.Restrictions.ToJson();

            if (restrictionsJson.Any())
            {
                json["restrictions"] = restrictionsJson;
            }

            if (this.Multiple.HasValue)
            {
                json["multiple"] = this.Multiple.Value;
            }

            if (this.Accept.HasValue())
            {
                json["accept"] = this.Accept;
            }
        }
    }
}
