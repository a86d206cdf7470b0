#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    using Kendo.Mvc.Extensions;



    /// <summary>
    /// Display texts for the labels section of the Format value axis window. Serialize returns only
    /// the entries that are set, so an instance with nothing set yields an empty map.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisLabelsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The text label value of form section (Labels) of the Value axis (Format value axis window). The default value is Labels.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The text label value of form section (Font) of the Value axis (Format value axis window). The default value is Font.
        /// </summary>
        public string Font { get; set; }

        /// <summary>
        /// The text label value of form section (Font label field) of the Value axis (Format value axis window). The default value is Font.
        /// </summary>
        public string FontPlaceholder { get; set; }

        /// <summary>
        /// The text label value of form section (Size) of the Value axis (Format value axis window). The default value is Size.
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// The text label value of form section (Size label field) of the Value axis (Format value axis window). The default value is Size.
        /// </summary>
        public string SizePlaceholder { get; set; }

        /// <summary>
        /// The text label value of form section (Color) of the Value axis (Format value axis window). The default value is Color.
        /// </summary>
        public string Color { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Keys are camelCase names read by the browser-side widget, so renaming one changes what
        /// the client receives.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // A string is written only when HasValue() holds for it. Otherwise the key is left out
            // and the documented default applies.
            if(Text.HasValue()) 
            {
                obj["text"] = Text;
            }

            // A nested section is added only when it produces at least one entry, so an untouched
            // LabelFormat adds no empty "labelFormat" object.
            var labelformat = LabelFormat.Serialize();

            if (labelformat.Any())
            {
                obj["labelFormat"] = labelformat;
            }

            if(Font.HasValue()) 
            {
                obj["font"] = Font;
            }

            if(FontPlaceholder.HasValue()) 
            {
                obj["fontPlaceholder"] = FontPlaceholder;
            }

            if(Size.HasValue()) 
            {
                obj["size"] = Size;
            }

            if(SizePlaceholder.HasValue()) 
            {
                obj["sizePlaceholder"] = SizePlaceholder;
            }

            if(Color.HasValue()) 
            {
                obj["color"] = Color;
            }

            // Rotation follows the same rule as LabelFormat, and an empty rotation map is dropped.
            var rotation = Rotation.Serialize();

            if (rotation.Any())
            {
                obj["rotation"] = rotation;
            }

            return obj;
        }

        public ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettings<T> LabelFormat { get; } = new ChartWizardMessagesFormatValueAxisLabelsLabelFormatSettings<T>();

        public ChartWizardMessagesFormatValueAxisLabelsRotationSettings<T> Rotation { get; } = new ChartWizardMessagesFormatValueAxisLabelsRotationSettings<T>();

    }
}
