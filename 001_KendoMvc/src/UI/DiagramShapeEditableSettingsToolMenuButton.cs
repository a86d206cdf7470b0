namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the Button
    /// </summary>
    public class DiagramShapeEditableSettingsToolMenuButton<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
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
        /// Configures the Button
        /// </summary>
        /// <value>The HTML attributes.</value>
        public IDictionary<string, object> HtmlAttributes { get; set; }

        /// <summary>
        /// Allows you to disable/enable the button.
        /// </summary>
        public Boolean? Enable { get; set; }

        /// <summary>
        /// Sets which icon block of the sprite will be used in the icon rendering. This is applicable when "IconClass" is not set.
        /// </summary>
        public String Icon { get; set; }

        /// <summary>
        /// Sets an ID to the button.
        /// </summary>
        public String Id { get; set; }

        /// <summary>
        /// Sets an image URL for the icon.
        /// </summary>
        public String ImageUrl { get; set; }

        /// <summary>
        /// Sets a class of an element that renders a sprite icon. Sprites allow combining several icon images in a single picture. Using sprite classes, icons can be loaded with reduced network traffic.
        /// </summary>
        public String SpriteCssClass { get; set; }

        /// <summary>
        /// Sets the text of the button.
        /// </summary>
        public String Text { get; set; }

        /// <summary>
        /// Sets a navigation URL for the button to redirect to.
        /// </summary>
        public String Url { get; set; }

        /// <summary>
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Uses the same omit-when-unset rule as the tool, with a narrower key set: no name,
        /// template, overflow or nested buttons.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // Null and empty attributes both skip the key, because the null-conditional result is
            // compared with true.
            if (HtmlAttributes?.Any() == true)
            {
                    settings["attributes"] = HtmlAttributes;
                }

            // HasValue is checked rather than the flag itself, so false is still sent.
            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            // String options are written only when HasValue reports a value.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            return settings;
        }

        #endregion
    }
}
