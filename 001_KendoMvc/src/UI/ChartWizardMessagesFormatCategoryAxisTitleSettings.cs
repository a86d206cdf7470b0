/*
 * Holds the category-axis title texts of the format panel as seven plain strings. Serialize
 * forwards to the virtual SerializeSettings, which copies each string under its camel-case key
 * only when it is non-null and HasValue() returns true. With nothing set the result is empty,
 * which lets the category-axis settings drop the "title" key entirely.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatCategoryAxisTitleSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Text { get; set; }

        public string Placeholder { get; set; }

        public string Font { get; set; }

        public string FontPlaceholder { get; set; }

        public string Size { get; set; }

        public string SizePlaceholder { get; set; }

        public string Color { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Virtual so a subclass can replace the mapping; the public Serialize just returns this
        /// method's result.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // For example, Text set and every other string null give a one-entry dictionary
            // holding only "text".
            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }

            if (Placeholder?.HasValue() == true)
            {
                settings["placeholder"] = Placeholder;
            }

            if (Font?.HasValue() == true)
            {
                settings["font"] = Font;
            }

            if (FontPlaceholder?.HasValue() == true)
            {
                settings["fontPlaceholder"] = FontPlaceholder;
            }

            if (Size?.HasValue() == true)
            {
                settings["size"] = Size;
            }

            if (SizePlaceholder?.HasValue() == true)
            {
                settings["sizePlaceholder"] = SizePlaceholder;
            }

            if (Color?.HasValue() == true)
            {
                settings["color"] = Color;
            }

            return settings;
        }
    }
}
