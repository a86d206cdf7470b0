/*
 * Holds seven optional message strings for the value-axis title part of the formatting section and
 * copies each one that passes HasValue into the JSON dictionary under its camel-case key, so unset
 * strings add nothing.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    public class ChartWizardMessagesFormatValueAxisTitleSettings : JsonObject
    {
        public ChartWizardMessagesFormatValueAxisTitleSettings()
        {

        }

        public string Text { get; set; }

        public string Placeholder { get; set; }

        public string Font { get; set; }

        public string FontPlaceholder { get; set; }

        public string Size { get; set; }

        public string SizePlaceholder { get; set; }

        public string Color { get; set; }

        /// <summary>
        /// Each key is written on its own: with only Text and Color set the result is {text,
        /// color}, and an instance with no strings set gives an empty dictionary, which the parent
        /// value-axis settings then leave out.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Placeholder.HasValue())
            {
                json["placeholder"] = Placeholder;
            }

            if (Font.HasValue())
            {
                json["font"] = Font;
            }

            if (FontPlaceholder.HasValue())
            {
                json["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size.HasValue())
            {
                json["size"] = Size;
            }

            if (SizePlaceholder.HasValue())
            {
                json["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }
        }
    }
}
