using System.Collections.Generic;

namespace Telerik.Web.PDF
{
    public class PaintOptions
    {
        public PaintOptions()
        {

        }

        /// <summary>
        /// Copies color and opacity only; options must not be null.
        /// </summary>
        public PaintOptions(PaintOptions options)
        {
            this.Color = options.Color;
            this.Opacity = options.Opacity;
        }

        /// <summary>
        /// The color.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The opacity.
        /// </summary>
        public decimal? Opacity { get; set; }

        /// <summary>
        /// Converts the geometry options to dictionary.
        /// </summary>
        /// <returns> A dictionary containing the geometry options.</returns>
        internal virtual Dictionary<string, object> Serialize()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            // Empty or null values are left out so the viewer applies its own defaults.
            if (!string.IsNullOrEmpty(Color))
            {
                result["color"] = Color;
            }

            if (Opacity != null)
            {
                // Opacity is decimal so it serializes without binary rounding noise.
                result["opacity"] = Opacity;
            }

            return result;
        }
    }
}
