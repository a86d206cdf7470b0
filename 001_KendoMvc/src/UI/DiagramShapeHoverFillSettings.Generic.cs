namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the SettingsHoverFill
    /// </summary>
    public class DiagramShapeHoverFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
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
        /// Sets the hover background color of the shape.
        /// </summary>
        /// <value>
        /// The value of the property.
        /// </value>
        public String Color { get; set; }

        /// <summary>
        /// Sets the hover background opacity of the shape (opacity between 0 and 1).
        /// </summary>
        public Double? Opacity { get; set; }

        /// <summary>
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Serialization

        /// <summary>
        /// Only options that have been set are written; with nothing set the dictionary is empty.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // The color is written only when HasValue reports a value.
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // Opacity is sent exactly as set, with no clamping; an explicit 0 is still written.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            return settings;
        }

        #endregion
    }
}
