#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Provides settings for the value axis labels.
    /// </summary>
    public class ChartWizardStateValueAxiLabelsSettings : JsonObject
    {
        public ChartWizardStateValueAxiLabelsSettings()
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
        public object Rotation { get; set; }

        /// <summary>
        /// Rotation is an object, so any non-null value is passed through unchanged, whether it is
        /// a number or a nested settings object.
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

            if (Rotation != null)
            {
                json["rotation"] = Rotation;
            }
        }
    }
}
