/*
 * Turns category-axis label state into a dictionary, adding each of color, font, format, rotation
 * and visible only when it has a value.
 */
#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    public class ChartWizardStateCategoryAxisLabelsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        /// <summary>
        /// Rotation is typed as object, so any value is passed through unchanged; the only check
        /// made during serialization is against null.
        /// </summary>
        public object Rotation { get; set; }

        public bool? Visible { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            if(Color.HasValue()) 
            {
                obj["color"] = Color;
            }

            if(Font.HasValue()) 
            {
                obj["font"] = Font;
            }

            if(Format.HasValue()) 
            {
                obj["format"] = Format;
            }

            if (Rotation != null) 
            {
                obj["rotation"] = Rotation;
            }

            // Visible is nullable, so an explicit false is still written, while leaving it unset
            // keeps the key out.
            if(Visible.HasValue)
            {
                obj["visible"] = Visible;
            }

            return obj;
        }
    }
}
