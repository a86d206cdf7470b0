using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content label setting.
    /// </summary>
    public class MultiColumnComboBoxLabelSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content label setting.</returns>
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

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.MultiColumnComboBox">Kendo.Mvc.UI.MultiColumnComboBox</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.MultiColumnComboBox">Kendo.Mvc.UI.MultiColumnComboBox</see>.</value>
        public MultiColumnComboBox MultiColumnComboBox { get; set; }

        /// <summary>
        /// Serializes the Content label settings.
        /// </summary>
        /// <returns>Serialized representation of the Content label setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            var json = new Dictionary<string, object>();

            // A handler takes precedence over plain text. When both are set, only the handler is
            // written under "content". A null handler counts as unset because of the false
            // fallback.
            if (ContentHandler?.HasValue() ?? false) {
                json["content"] = ContentHandler;
            } else {
            // Null text is skipped, so no "content" key is written and the client default label
            // applies.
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
