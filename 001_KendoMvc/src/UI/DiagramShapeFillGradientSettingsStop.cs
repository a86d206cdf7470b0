namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the SettingsStop
    /// </summary>
    public class DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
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
        /// Sets the offset of a stop element from its default position.
        /// </summary>
        public Double? Offset { get; set; }

        /// <summary>
        /// Sets the color of each gradient stop. When not set, the value for the shape’s `fill.color` will be used.
        /// </summary>
        public String Color { get; set; }

        /// <summary>
        /// Sets the opacity of a gradient step—between 0 and 1.
        /// </summary>
        public Double? Opacity { get; set; }

        /// <summary>
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Serialization

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // HasValue is checked rather than the number, so an offset of 0 is still sent.
            if (Offset.HasValue)
            {
                settings["offset"] = Offset;
            }

            // Without a color, no key is written for this stop.
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // Sent exactly as set, with no clamping to the 0 to 1 range.
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            return settings;
        }

        #endregion
    }
}
