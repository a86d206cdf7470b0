/*
 * Turns the label options of an auto-complete into a dictionary that holds only the keys that were
 * set; Serialize just delegates to the overridable SerializeSettings.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The floating label of an auto-complete; a content handler wins over the content text.
    /// </summary>
    public class AutoCompleteLabelSettings
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Content { get; set; }

        public ClientHandlerDescriptor ContentHandler { get; set; }

        public bool? Floating { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (Content.HasValue())
            {
                settings["content"] = Content;
            }

            // Both checks write the same content key, and this one runs second, so a handler with
            // a value replaces the text. The null test comes first so HasValue is never called on
            // null.
            if (ContentHandler != null && ContentHandler.HasValue())
            {
                settings["content"] = ContentHandler;
            }

            if (Floating.HasValue)
            {
                settings["floating"] = Floating;
            }

            return settings;
        }
    }
}
