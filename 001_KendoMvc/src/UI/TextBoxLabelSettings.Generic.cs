/*
 * Builds the label options of a generic text box as a dictionary, writing "content" and "floating"
 * only when they are set. An unset instance gives an empty dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class TextBoxLabelSettings<T>
    {
        public string Content { get; set; }

        public ClientHandlerDescriptor ContentHandler { get; set; }

        public bool? Floating { get; set; }

        public TextBox<T> TextBox { get; set; }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A ContentHandler takes priority over the Content string. A null handler makes the
            // null-conditional expression null, which is not equal to true, so Content is checked
            // instead.
            if (ContentHandler?.HasValue() == true)
            {
                settings["content"] = ContentHandler;
            }
            else if (Content != null && Content.HasValue())
            {
                settings["content"] = Content;
            }

            if (Floating.HasValue)
            {
                settings["floating"] = Floating;
            }

            return settings;
        }
    }
}
