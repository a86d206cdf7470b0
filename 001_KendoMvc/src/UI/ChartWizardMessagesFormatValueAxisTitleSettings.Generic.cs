#nullable disable
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.Extensions;



    /// <summary>
    /// Display texts for the title section of the Format value axis window. Each string maps to one
    /// camelCase key, and unset ones are left out so the widget's defaults remain.
    /// </summary>
    public class ChartWizardMessagesFormatValueAxisTitleSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// The text label value of form section (Title) of the Value axis (Format value axis window). The default value is Title.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The text label value of form section (Title label field) of the Value axis (Format value axis window). The default value is Title.
        /// </summary>
        public string Placeholder { get; set; }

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
        /// Nothing here nests, so the result is a flat map of strings. With every property unset it
        /// is empty, which lets ChartWizardMessagesFormatValueAxisSettings drop its "title" key.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var obj = new Dictionary<string, object>();

            // Example: Text = "Heading" with Color left unset gives {"text": "Heading"}, and no
            // "color" key is written.
            if(Text.HasValue()) 
            {
                obj["text"] = Text;
            }

            if(Placeholder.HasValue()) 
            {
                obj["placeholder"] = Placeholder;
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

            return obj;
        }
    }
}
