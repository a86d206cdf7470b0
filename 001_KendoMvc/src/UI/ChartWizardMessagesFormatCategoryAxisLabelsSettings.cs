/*
 * Collects the category-axis label texts of the chart wizard's format panel and turns them into a
 * dictionary keyed by camel-case names. Serialize hands off to the virtual SerializeSettings. That
 * method adds each string only when it is non-null and HasValue() returns true. It nests the
 * rotation texts under "rotation" only if their own serialization yields at least one entry, so an
 * object with nothing set serializes to an empty dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;
    using System.Linq;

    public class ChartWizardMessagesFormatCategoryAxisLabelsSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Text { get; set; }

        public string Font { get; set; }

        public string FontPlaceholder { get; set; }

        public string Size { get; set; }

        public string SizePlaceholder { get; set; }

        /// <summary>
        /// Getter-only and created with the object, so Rotation is never null and callers set its
        /// texts in place rather than replacing it.
        /// </summary>
        public ChartWizardMessagesFormatCategoryAxisLabelsRotationSettings<T> Rotation { get; } = new ChartWizardMessagesFormatCategoryAxisLabelsRotationSettings<T>();

        public string Color { get; set; }

        public string ReverseOrder { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // The null-conditional call yields null for a null Text, and comparing with true turns
            // that into false, so a null value and one rejected by HasValue() are both left out.
            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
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

            var rotationSettings = Rotation.Serialize();
            if (rotationSettings.Any())
            {
                settings["rotation"] = rotationSettings;
            }

            if (ReverseOrder?.HasValue() == true)
            {
                settings["reverseOrder"] = ReverseOrder;
            }

            return settings;
        }
    }
}
