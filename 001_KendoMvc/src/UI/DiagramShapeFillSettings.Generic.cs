namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Configures the SettingsFill
    /// </summary>
    public class DiagramShapeFillSettings<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Serializes this instance to a dictionary of settings.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            // SerializeSettings runs first and the coordinate arrays are added afterwards. So an
            // override cannot drop them, and any "center", "start" or "end" key it writes is
            // replaced.
            var settings = SerializeSettings();

            if (Center != null)
            {
                // The array is stored by reference, so changing it before the dictionary is
                // consumed changes the output.
                settings["center"] = Center;
            }

            if (Start != null)
            {
                settings["start"] = Start;
            }

            if (End != null)
            {
                settings["end"] = End;
            }

            return settings;
        }

        #region Properties

        /// <summary>
        /// A null array leaves its key out; a non-null one is sent as is, with no length check.
        /// </summary>
        public double[] Center { get; set; }

        public double[] Start { get; set; }

        public double[] End { get; set; }

        /// <summary>
        /// Sets the background color of the shape or shape component (label, image, path or connector).
        /// </summary>
        public String Color { get; set; }

        /// <summary>
        /// Sets the background opacity of the shape or shape component (opacity between 0 and 1).
        /// </summary>
        public Double? Opacity { get; set; }

        /// <summary>
        /// Gets or sets the diagram on which the setting is applied.
        /// </summary>
        /// <value>The Diagram.</value>
        public Diagram<TShapeModel, TConnectionModel> Diagram { get; set; }

        #endregion

        #region Gradient

        /// <summary>
        /// Sets the gradient attributes.
        /// </summary>
        public DiagramShapeFillGradientSettings<TShapeModel, TConnectionModel> Gradient { get; } = new DiagramShapeFillGradientSettings<TShapeModel, TConnectionModel>();

        #endregion

        #region Serialization

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            Dictionary<string, object> settings = new Dictionary<string, object>();

            if (Color.HasValue())
            {
                settings["color"] = Color;
            }

            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }

            // Gradient is get-only and always exists, so it is serialized every time. An
            // unconfigured gradient gives an empty dictionary and no "gradient" key.
            var gradient = Gradient.Serialize();
            if (gradient.Any())
            {
                    settings["gradient"] = gradient;
                }

            return settings;
        }

        #endregion
    }
}
