namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Configures the SettingsRotation
    /// </summary>
    public class DiagramShapeRotationSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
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
        /// Sets the rotation angle of the shape.
        /// </summary>
        public Double? Angle { get; set; }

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

            // HasValue is checked rather than the angle, so an angle of 0 is still sent.
            if (Angle.HasValue)
            {
                settings["angle"] = Angle;
            }

            return settings;
        }

        #endregion
    }
}
