namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the SettingsStroke
    /// </summary>
    public class DiagramShapeStrokeSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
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
        /// Sets the color of the outline border of the shape or shape component (path or connector).
        /// </summary>
        public String Color { get; set; }

        /// <summary>
        /// Sets the dash type of the shape outline border.
        /// </summary>
        public DiagramDashType? DashType { get; set; }

        /// <summary>
        /// Sets the width of the outline border of the shape or shape component (path or connector).
        /// </summary>
        public Double? Width { get; set; }

        /// <summary>
        /// Configures the stroke endings.
        /// </summary>
        public DiagramStrokeLineCap? LineCap { get; set; }

        /// <summary>
        /// Configures the stroke joins.
        /// </summary>
        public DiagramStrokeLineJoin? LineJoin { get; set; }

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

            // Only options that have been set are written, so an untouched stroke produces an
            // empty dictionary.
            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            // Cast to the non-nullable enum before calling Serialize. The HasValue check above
            // guarantees a value, so the cast does not throw.
            if (DashType.HasValue)
            {
                settings["dashType"] = ((DiagramDashType)DashType).Serialize();
            }

            if (Width.HasValue)
            {
                // The width is sent exactly as set; 0 is still written.
                settings["width"] = Width;
            }

            if (LineCap.HasValue)
            {
                // Same cast pattern as the dash type.
                settings["lineCap"] = ((DiagramStrokeLineCap)LineCap).Serialize();
            }

            if (LineJoin.HasValue)
            {
                // Same cast pattern as the dash type.
                settings["lineJoin"] = ((DiagramStrokeLineJoin)LineJoin).Serialize();
            }

            return settings;
        }

        #endregion
    }
}
