#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the Category axis labels.
    /// </summary>
    public class ChartWizardStateCategoryAxiLabelsSettings : JsonObject
    {
        public ChartWizardStateCategoryAxiLabelsSettings()
        {
        }

        /// <summary>
        /// The color of the labels.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// The font of the labels.
        /// </summary>
        public string Font { get; set; }
        /// <summary>
        /// The format of the labels. If not specified, it will be auto-detected.
        /// </summary>
        public string Format { get; set; }
        /// <summary>
        /// The rotation angle of the labels.
        /// </summary>
        public double? Rotation { get; set; }
        /// <summary>
        /// Indicates whether the labels are visible.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Nullable Rotation and Visible are written whenever they are set, so 0 and false still
        /// reach the client. Strings are skipped when null or empty.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Rotation.HasValue)
            {
                json["rotation"] = Rotation;
            }

            if (Visible.HasValue)
            {
                json["visible"] = Visible;
            }
        }
    }
}
