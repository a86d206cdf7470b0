namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the SettingsHover
    /// </summary>
    public class DiagramShapeHoverSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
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
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Fill

        /// <summary>
        /// Sets the hover fill color.
        /// </summary>
        /// <value>
        /// The value of the property.
        /// </value>
        internal String FillValue { get; set; }

        /// <summary>
        /// Sets the hover background fill of the shape.
        /// </summary>
        public DiagramShapeHoverFillSettings<TShapeModel, TConnectionModel> Fill { get; } = new DiagramShapeHoverFillSettings<TShapeModel, TConnectionModel>();

        #endregion

        #region Serialization

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            // The string FillValue wins over the Fill object; both write to the same "fill" key.
            if (FillValue.HasValue())
            {
                settings["fill"] = FillValue;
            }
            else
            {
                // Fill always exists, because it has a get-only initializer.
                var fill = Fill.Serialize();
                // An empty result means nothing was configured, so "fill" is left out.
                if (fill.Any())
                {
                    settings["fill"] = fill;
                }
            }

            return settings;
        }

        #endregion
    }
}
