/*
 * Holds optional per-message display options for a chat widget and writes only the options that
 * were set into the JSON dictionary passed to Serialize. Nullable flags and the width mode are
 * written only when non-null. Template handler names are written only when non-empty, each wrapped
 * in a ClientHandlerDescriptor so the value is emitted as a handler reference rather than a plain
 * string. The two action lists are converted with ToJson and added only when that result has
 * entries, so a fresh instance contributes no keys at all.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class ChatMessageSettings : JsonObject
    {
        public ChatMessageSettings()
        {
            
            // Both lists start empty instead of null, so Serialize can call ToJson on them without
            // a null check, and adding items is all it takes to have them emitted.
            this.MessageToolbarActions = new List<ChatMessageSettingsMessageToolbarAction>();
            this.MessageActions = new List<ChatMessageSettingsMessageAction>();
        }

        public bool? ShowAvatar { get; set; }

        public bool? ShowUsername { get; set; }

        public ChatMessageWidth? MessageWidthMode { get; set; }

        public bool? AllowMessageCollapse { get; set; }

        public string MessageTemplateHandler { get; set; }

        public string MessageContentTemplateHandler { get; set; }

        public bool? EnableFileActions { get; set; }

        public bool? EnableContextMenuActions { get; set; }

        public List<ChatMessageSettingsMessageToolbarAction> MessageToolbarActions { get; set; }

        public List<ChatMessageSettingsMessageAction> MessageActions { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {

            if (this.ShowAvatar != null)
            {
                json["showAvatar"] = ShowAvatar;
            }

            if (this.ShowUsername != null)
            {
                json["showUsername"] = ShowUsername;
            }

            if (this.MessageWidthMode != null)
            {
                // The enum is passed through its Serialize extension instead of being stored as
                // the raw enum value.
                json["messageWidthMode"] = MessageWidthMode.Serialize();
            }

            if (this.AllowMessageCollapse != null)
            {
                json["allowMessageCollapse"] = AllowMessageCollapse;
            }

            if (!string.IsNullOrEmpty(this.MessageTemplateHandler))
            {
                // The JSON key drops the Handler suffix, and a null or empty name leaves the key
                // out entirely.
                json["messageTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = this.MessageTemplateHandler
                };
            }

            if (!string.IsNullOrEmpty(this.MessageContentTemplateHandler))
            {
                json["messageContentTemplate"] = new ClientHandlerDescriptor
                {
                    HandlerName = this.MessageContentTemplateHandler
                };
            }

            if (this.EnableFileActions != null)
            {
                json["enableFileActions"] = EnableFileActions;
            }

            if (this.EnableContextMenuActions != null)
            {
                json["enableContextMenuActions"] = EnableContextMenuActions;
            }

            // When the converted list has no entries, the key is omitted rather than written as an
            // empty collection.
            var messageToolbarActions = MessageToolbarActions.ToJson();
            if (messageToolbarActions.Any())
            {
                json["messageToolbarActions"] = messageToolbarActions;
            }

            var messageActions = MessageActions.ToJson();
            if (messageActions.Any())
            {
                json["messageActions"] = messageActions;
            }
        }
    }
}
