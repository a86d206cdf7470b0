using Kendo.Mvc;
using Kendo.Mvc.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents configurable options for the label.
    /// </summary>
    public class ChartXAxisPlotBandLabelSettings<T>
         where T : class
    {
        /// <summary>
        /// Margin, Padding and Border are created with the label and have no setter. They are never
        /// null, so SerializeSettings calls into them without checks, and callers configure them by
        /// changing these instances.
        /// </summary>
        public ChartXAxisPlotBandLabelMarginSettings<T> Margin { get; } = new ChartXAxisPlotBandLabelMarginSettings<T>();

        public ChartXAxisPlotBandLabelPaddingSettings<T> Padding { get; } = new ChartXAxisPlotBandLabelPaddingSettings<T>();

        public ChartXAxisPlotBandLabelBorderSettings<T> Border { get; } = new ChartXAxisPlotBandLabelBorderSettings<T>();

        /// <summary>
        /// Specifies the align option for the label.
        /// </summary>
        public string Align { get; set; }

        /// <summary>
        /// Specifies the background color of the label.
        /// </summary>
        public string Background { get; set; }

        /// <summary>
        /// Specifies the color for the label.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// Specifies the font of the label.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// Specifies the position for the label.
        /// </summary>
        public string Position { get; set; }

        /// <summary>
        /// Specifies the rotation angle of the label.
        /// </summary>
        public double? Rotation { get; set; }

        /// <summary>
        /// Specifies the label text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Specifies if the label is visible.
        /// </summary>
        public bool? Visible { get; set; }

        /// <summary>
        /// Specifies a placeholder for custom content creation via ClientHandlerDescriptor.
        /// Accepts the following settings: background, text, width, height.
        /// </summary>
        public ClientHandlerDescriptor Visual { get; set; }

        public Chart<T> Chart { get; set; }

        /// <summary>
        /// This is the public entry point; the work is done in the virtual SerializeSettings so a
        /// subclass can add or change keys. Each call builds a new map, and nothing is cached
        /// between calls.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            // Keys are the camelCase option names the browser-side chart reads. Renaming a key
            // changes which client option the value reaches.
            var result = new Dictionary<string, object>();

            if (this.Align?.HasValue() == true)
            {
                result["align"] = this.Align;
            }

            if (this.Background?.HasValue() == true)
            {
                result["background"] = this.Background;
            }

            var borderResult = this.Border.Serialize();

            // A nested group with nothing set yields an empty map and is left out. A "border" key
            // appears only when at least one border value was set.
            if (borderResult.Any())
            {
                result["border"] = borderResult;
            }

            if (this.Color?.HasValue() == true)
            {
                result["color"] = this.Color;
            }

            if (this.Font?.HasValue() == true)
            {
                result["font"] = this.Font;
            }

            var marginResult = this.Margin.Serialize();

            if (marginResult.Any())
            {
                result["margin"] = marginResult;
            }

            var paddingResult = this.Padding.Serialize();

            if (paddingResult.Any())
            {
                result["padding"] = paddingResult;
            }

            if (this.Position?.HasValue() == true)
            {
                result["position"] = this.Position;
            }

            // Nullable values are tested with HasValue, so 0 and false are still written and only
            // null is omitted. Rotation = 0 gives "rotation": 0.
            if (this.Rotation.HasValue)
            {
                result["rotation"] = this.Rotation;
            }

            if (this.Text?.HasValue() == true)
            {
                result["text"] = this.Text;
            }

            if (this.Visible.HasValue)
            {
                result["visible"] = this.Visible;
            }

            if (this.Visual?.HasValue() == true)
            {
                result["visual"] = this.Visual;
            }

            return result;
        }
    }
}
