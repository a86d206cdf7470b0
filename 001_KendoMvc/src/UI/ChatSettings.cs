using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the message list messages settings of the Chat.
    /// </summary>
    public class ChatMessagesSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatMessagesSettings"/> class.
        /// </summary>
        public ChatMessagesSettings()
        {
        }

        /// <summary>
        /// Gets or sets the download all button of the Chat messages.
        /// </summary>
        public string DownloadAll { get; set; }

        /// <summary>
        /// Gets or sets the file button of the Chat messages.
        /// </summary>
        public string FileButton { get; set; }

        /// <summary>
        /// Gets or sets the message list label of the Chat messages.
        /// </summary>
        public string MessageListLabel { get; set; }

        /// <summary>
        /// Gets or sets the other message deleted text of the Chat messages.
        /// </summary>
        public string OtherMessageDeleted { get; set; }

        /// <summary>
        /// Gets or sets the placeholder of the Chat messages.
        /// </summary>
        public string Placeholder { get; set; }

        /// <summary>
        /// Gets or sets the self message deleted text of the Chat messages.
        /// </summary>
        public string SelfMessageDeleted { get; set; }

        /// <summary>
        /// Gets or sets the send button of the Chat messages.
        /// </summary>
        public string SendButton { get; set; }

        /// <summary>
        /// Gets or sets the send button loading text of the Chat messages.
        /// </summary>
        public string SendButtonLoading { get; set; }

        /// <summary>
        /// Gets or sets the speech to text button of the Chat messages.
        /// </summary>
        public string SpeechToTextButton { get; set; }

        /// <summary>
        /// Gets or sets the pinned message close button of the Chat messages.
        /// </summary>
        public string PinnedMessageCloseButton { get; set; }

        /// <summary>
        /// Gets or sets the reply message close button of the Chat messages.
        /// </summary>
        public string ReplyMessageCloseButton { get; set; }

        /// <summary>
        /// Gets or sets the file menu button of the Chat messages.
        /// </summary>
        public string FileMenuButton { get; set; }

        /// <summary>
        /// Each label is written only when HasValue passes, so an unset label leaves its key out
        /// and the browser-side widget keeps its own default text. The keys are the camelCase names
        /// the widget reads.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (DownloadAll.HasValue())
            {
                json["downloadAll"] = DownloadAll;
            }
            if (FileButton.HasValue())
            {
                json["fileButton"] = FileButton;
            }
            if (MessageListLabel.HasValue())
            {
                json["messageListLabel"] = MessageListLabel;
            }
            if (OtherMessageDeleted.HasValue())
            {
                json["otherMessageDeleted"] = OtherMessageDeleted;
            }
            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }
            if (SelfMessageDeleted.HasValue())
            {
                json["selfMessageDeleted"] = SelfMessageDeleted;
            }
            if (SendButton.HasValue())
            {
                json["sendButton"] = SendButton;
            }
            if (SendButtonLoading.HasValue())
            {
                json["sendButtonLoading"] = SendButtonLoading;
            }
            if (SpeechToTextButton.HasValue())
            {
                json["speechToTextButton"] = SpeechToTextButton;
            }
            if (PinnedMessageCloseButton.HasValue())
            {
                json["pinnedMessageCloseButton"] = PinnedMessageCloseButton;
            }
            if (ReplyMessageCloseButton.HasValue())
            {
                json["replyMessageCloseButton"] = ReplyMessageCloseButton;
            }
            if (FileMenuButton.HasValue())
            {
                json["fileMenuButton"] = FileMenuButton;
            }
        }
    }

    /// <summary>
    /// Represents the toolbar settings of the Chat.
    /// </summary>
    public class ChatToolbarSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatToolbarSettings"/> class.
        /// </summary>
        public ChatToolbarSettings()
        {
            // Both are created here and their setters are private, so Serialize can use Animation
            // and Buttons without null checks. Callers fill them in place rather than replacing
            // them.
            Animation = new ExpandableAnimation();
            Buttons = new List<ChatToolbarButtonSettings>();
        }

        /// <summary>
        /// Gets the animation of the Chat toolbar.
        /// </summary>
        public ExpandableAnimation Animation { get; private set; }

        /// <summary>
        /// Gets or sets if the toggle button of the Chat toolbar is shown.
        /// </summary>
        public bool? Toggleable { get; set; }

        /// <summary>
        /// Gets or sets if the toolbar of the Chat is scrollable.
        /// </summary>
        public bool? Scrollable { get; set; }

        /// <summary>
        /// Gets the collection of buttons of the Chat toolbar.
        /// </summary>
        public List<ChatToolbarButtonSettings> Buttons { get; private set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // ToJson nests its output under an "animation" key. Only that inner value is copied,
            // so the toolbar gets the animation directly rather than wrapped a second time. An
            // animation that yields no keys writes nothing.
            var animationJson = Animation.ToJson();
            if (animationJson.Keys.Any())
            {
                json["animation"] = animationJson["animation"];
            }

            // A null flag means it was not set and is left out. An explicit false is still
            // written, so the widget's default can be switched off.
            if (Toggleable.HasValue)
            {
                json["toggleable"] = Toggleable;
            }

            if (Scrollable.HasValue)
            {
                json["scrollable"] = Scrollable;
            }

            // An empty button list leaves the "buttons" key out entirely rather than sending an
            // empty array.
            if (Buttons.Count() > 0)
            {
                // Select is lazy, so this projection runs when the JSON is enumerated, not here.
                // Changes to a button made after Serialize but before the output is written will
                // show up.
                json["buttons"] = Buttons.Select(button =>
                {
                    Dictionary<string, object> result = new Dictionary<string, object>();

                    // Button fields are checked only against null, so an empty string is still
                    // sent, unlike the HasValue checks used for the labels.
                    if (button.Name != null)
                    {
                        result.Add("name", button.Name);
                    }

                    if (button.Text != null)
                    {
                        result.Add("text", button.Text);
                    }

                    if (button.IconClass != null)
                    {
                        result.Add("iconClass", button.IconClass);
                    }

                    if (button.Attr != null)
                    {
                        result.Add("attr", button.Attr.ToDictionary());
                    }

                    return result;
                });
            }
        }
    }

    /// <summary>
    /// Represents the user settings of the Chat.
    /// </summary>
    public class ChatUserSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatUserSettings"/> class.
        /// </summary>
        public ChatUserSettings()
        {
        }

        /// <summary>
        /// Gets or sets the icon URL of the Chat user.
        /// </summary>
        public string IconUrl { get; set; }

        /// <summary>
        /// Gets or sets the name of the current Chat user.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Name and IconUrl are written independently, so either can be sent without the other.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (IconUrl.HasValue())
            {
                json["iconUrl"] = IconUrl;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }
        }
    }
}
