using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies localized labels.
    /// </summary>
    public class TextBoxLabelSettings : JsonObject
    {
        /// <summary>
        /// Creates an instance of the <see cref="TextBoxLabelSettings"/> class.
        /// </summary>
        public TextBoxLabelSettings()
        {
            // ContentHandler starts non-null so Serialize can test it without a null check.
            ContentHandler = new ClientHandlerDescriptor();
        }

        /// <summary>
        /// Specifies the label text. The name of the input field will be used if not configured.
        /// Applies to TextBox and TextArea components only.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Specifies whether the label will float inside the TextBox.
        /// </summary>
        public bool? Floating { get; set; }

        /// <summary>
        /// Specifies the label text. The name of the input field will be used if not configured.
        /// Applies to TextBox and TextArea components only.
        /// </summary>
        public ClientHandlerDescriptor ContentHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            if (Floating.HasValue)
            {
                json["floating"] = Floating;
            }

            // Runs after Content so a set handler overwrites the plain text under the same
            // "content" key; the handler always wins when both are given.
            if (ContentHandler.HasValue())
            {
                json["content"] = ContentHandler;
            }
        }
    }
}
