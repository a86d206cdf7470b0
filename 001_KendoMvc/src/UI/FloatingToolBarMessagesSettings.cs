using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the configurable options for the Messages of a FloatingToolBar.
    /// </summary>
    public class FloatingToolBarMessagesSettings : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FloatingToolBarMessagesSettings"/> class.
        /// </summary>
        public FloatingToolBarMessagesSettings() { }

        /// <summary>
        /// The drag handle message.
        /// </summary>
        public string DragHandle { get; set; }

        /// <summary>
        /// The message displayed when the toolbar has been moved up.
        /// </summary>
        public string MovedUp { get; set; }

        /// <summary>
        /// The message displayed when the toolbar has been moved down.
        /// </summary>
        public string MovedDown { get; set; }

        /// <summary>
        /// The message displayed when the toolbar has been moved left.
        /// </summary>
        public string MovedLeft { get; set; }

        /// <summary>
        /// The message displayed when the toolbar has been moved right.
        /// </summary>
        public string MovedRight { get; set; }

        /// <summary>
        /// Only non-empty messages are sent, so any message left null or empty keeps the client
        /// widget's built-in text. An empty string cannot be used to blank a message.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (DragHandle.HasValue())
            {
                json["dragHandle"] = DragHandle;
            }

            if (MovedUp.HasValue())
            {
                json["movedUp"] = MovedUp;
            }

            if (MovedDown.HasValue())
            {
                json["movedDown"] = MovedDown;
            }

            if (MovedLeft.HasValue())
            {
                json["movedLeft"] = MovedLeft;
            }

            if (MovedRight.HasValue())
            {
                json["movedRight"] = MovedRight;
            }
        }
    }
}
