namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the SettingsLabel
    /// </summary>
    public class DropDownListLabelSettings
    {
        /// <summary>
        /// Serializes this instance to a dictionary of settings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        #region Properties

        /// <summary>
        /// Sets the label content.
        /// </summary>
        public String Content { get; set; }

        /// <summary>
        /// Sets the label content with the specified JavaScript function.
        /// </summary>
        public ClientHandlerDescriptor ContentHandler { get; set; }

        /// <summary>
        /// Configures the floating state of the widget label. The labelTemplate of the select from which the widget was initialized is used.
        /// </summary>
        public Boolean? Floating { get; set; }

        /// <summary>
        /// Gets or sets the DropDownList on which the setting is applied.
        /// </summary>
        /// <value>The DropDownList.</value>
        public DropDownList DropDownList { get; set; }

        #endregion

        #region Serialization

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // ContentHandler takes precedence, because both write the "content" key. Content is
            // sent only when no handler is set, and a null handler counts as unset.
            if (ContentHandler?.HasValue() == true)
            {
                settings["content"] = ContentHandler;
            }
            else if (Content.HasValue())
            {
                // Plain text content, used only when no handler is set.
                settings["content"] = Content;
            }

            if (Floating.HasValue)
            {
                // Floating is nullable, so an explicit false is still sent, and an unset value
                // leaves the key out.
                settings["floating"] = Floating;
            }

            return settings;
        }

        #endregion
    }
}
