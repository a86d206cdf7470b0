namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the SettingsGradient
    /// </summary>
    public class DiagramShapeFillGradientSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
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
        /// The gradient type. Accepts either "linear" or "radial".
        /// </summary>
        public String Type { get; set; }

        /// <summary>
        /// Sets the radius of the gradient.
        /// </summary>
        public Double? Radius { get; set; }

        /// <summary>
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Stops

        /// <summary>
        /// Sets the stop collection of the gradient.
        /// </summary>
        public List<DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel>> Stops { get; set; } = new List<DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel>>();

        #endregion

        #region Serialization

        /// <summary>
        /// Type already holds the client string produced by the builder.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // The "type" key is written only when the builder or a caller has set a type string.
            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            if (Radius.HasValue)
            {
                settings["radius"] = Radius;
            }

            // Deferred: each stop is serialized again whenever the stored sequence is enumerated.
            // An empty Stops list writes no key.
            var stops = Stops.Select(i => i.Serialize());
            if (stops.Any())
            {
                    settings["stops"] = stops;
                }

            return settings;
        }

        #endregion
    }
}
