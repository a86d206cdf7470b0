/*
 * Holds the title texts of the format panel: the expand and apply-to labels, the chart title and
 * subtitle choices, a label, and font, size and color texts with their placeholders.
 * SerializeSettings copies each of the ten strings under its camel-case key only when it is
 * non-null and HasValue() returns true, and it has no nested objects. With nothing set it returns
 * an empty dictionary and the format settings omit "title".
 */
using System.Collections.Generic;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure.Implementation;

    public class ChartWizardMessagesFormatTitleSettings<T> where T : class
    {
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string ExpandText { get; set; }

        public string ApplyTo { get; set; }

        public string ChartTitle { get; set; }

        public string ChartSubtitle { get; set; }

        public string Label { get; set; }

        public string Font { get; set; }

        public string FontPlaceholder { get; set; }

        public string Size { get; set; }

        public string SizePlaceholder { get; set; }

        public string Color { get; set; }

        public ChartWizard<T> ChartWizard { get; set; }

        /// <summary>
        /// Virtual so a subclass can change the mapping; the public Serialize simply returns this
        /// method's result.
        /// </summary>
        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            if (ExpandText?.HasValue() == true)
            {
                settings["expandText"] = ExpandText;
            }

            if (ApplyTo?.HasValue() == true)
            {
                settings["applyTo"] = ApplyTo;
            }

            // For instance, ChartTitle and ChartSubtitle both set and everything else null give a
            // two-entry dictionary with "chartTitle" and "chartSubtitle".
            if (ChartTitle?.HasValue() == true)
            {
                settings["chartTitle"] = ChartTitle;
            }

            if (ChartSubtitle?.HasValue() == true)
            {
                settings["chartSubtitle"] = ChartSubtitle;
            }

            if (Label?.HasValue() == true)
            {
                settings["label"] = Label;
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
