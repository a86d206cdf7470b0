using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the suggestions of the Chat widget.
    /// </summary>
    public class ChatSuggestion : JsonObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ChatSuggestion"/> class.
        /// </summary>
        public ChatSuggestion()
        {
        }

        #endregion

        /// <summary>
        /// Gets or sets the Text of the ChatSuggestion.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Serializes to a JSON object.
        /// </summary>
        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            // A suggestion without text writes no key at all, so the browser widget receives it
            // with no "text" entry.
            if (Text.HasValue())
            {
                json["text"] = Text;
            }
        }
    }
}
