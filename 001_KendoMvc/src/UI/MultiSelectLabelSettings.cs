using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the multiselect label setting.
    /// </summary>
    public class MultiSelectLabelSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the multiselect label setting.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. Subclasses change the output by overriding SerializeSettings.
            return SerializeSettings();
        }

        /// <summary>Gets or sets the value for label.content.
        ///
        /// The text for the label.</summary>
        /// <value>label.content.</value>
        public string Content { get; set; }

        /// <summary>Gets or sets the value for label.content.</summary>
        /// <value>label.content.</value>
        public ClientHandlerDescriptor ContentHandler { get; set; }

        /// <summary>Gets or sets the value for label.floating.
        ///
        /// Configures the position of the label.</summary>
        /// <value>label.floating.</value>
        public bool? Floating { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.MultiSelect">Kendo.Mvc.UI.MultiSelect</see>.</value>
        public MultiSelect MultiSelect { get; set; }

        /// <summary>
        /// Serializes the multiselect label settings.
        /// </summary>
        /// <returns>Serialized representation of the multiselect label setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Each call returns a new dictionary that holds only the options that were set.
            var json = new Dictionary<string, object>();

            // The handler takes precedence over plain text. If both are set, only the handler is
            // written under "content". A null handler is treated as unset.
            if (ContentHandler?.HasValue() ?? false) {
                json["content"] = ContentHandler;
            } else {
                // Plain text is used only when there is no handler. Null text leaves out the key.
                if (Content?.HasValue() == true) {
                    json["content"] = Content;
                }
            }

            // Floating is written whenever it is set, including false.
            if (Floating.HasValue) {
                json["floating"] = Floating;
            }

            return json;
        }
    }
}
