using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents settings of the NumericTextBox label.
    /// </summary>
    public class NumericTextBoxLabelSettings : JsonObject
    {
        /// <summary>
        /// ContentHandler starts non-null, so Serialize can call HasValue on it without a null
        /// check.
        /// </summary>
        public NumericTextBoxLabelSettings()
        {
            ContentHandler = new ClientHandlerDescriptor();
        }

        /// <summary>
        /// Sets the text of the label.
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Sets a handler which will be invoked in order to fetch the label text.
        /// </summary>
        public ClientHandlerDescriptor ContentHandler { get; set; }

        /// <summary>
        /// Sets if the label will be floating.
        /// Floating labels behave both as placeholder as well as label, where in its default position the label is rendered in the middle of the input, and when focused or the input is not-empty, the label is animated to the top of the input.
        /// </summary>
        public bool? Floating { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The handler wins over Content: when both are set, only the handler is written to
            // "content" and the static text is dropped.
            if (ContentHandler.HasValue())
            {
                json["content"] = ContentHandler;
            }
            else if (Content.HasValue())
            {
                json["content"] = Content;
            }

            // "floating" is written only when set, so an explicit false still reaches the client.
            if (Floating.HasValue)
            {
                json["floating"] = Floating;
            }
        }
    }
}
