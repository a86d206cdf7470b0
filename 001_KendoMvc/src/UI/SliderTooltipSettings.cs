using Kendo.Mvc.Extensions;
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class SliderTooltipSettings : ISliderTooltipSettings
    {
        public SliderTooltipSettings()
        {
        }

        /// <summary>
        /// Configures the tooltip to be shown. Enables the tooltip of the Slider.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Custom format that is applied to the number.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Sets a template to be used in the tooltip.
        /// </summary>
        public string Template { get; set; }

        public void SerializeTo(string key, IDictionary<string, object> options)
        {
            // The tooltip entry is added only when at least one field is set; even then, all three
            // keys are written and the unset ones hold null.
            if (Enabled.HasValue || Format.HasValue() || Template.HasValue())
            {
                var tooltip = new Dictionary<string, object>();

                tooltip["enabled"] = Enabled;
                tooltip["format"] = Format;
                tooltip["template"] = Template;

                // Add throws if options already contains the key, so this method should be called
                // at most once per key.
                options.Add(key, tooltip);
            }
        }
    }
}
