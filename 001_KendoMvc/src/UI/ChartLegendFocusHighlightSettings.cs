/*
 * Wraps one border setting for the legend focus highlight and serializes it, adding a "border"
 * entry only when the border dictionary holds something.
 */
namespace Kendo.Mvc.UI
{
    using System.Linq;

    public class ChartLegendFocusHighlightSettings
    {
        /// <summary>
        /// Starts with an empty border, so the result stays empty until some border property is
        /// set.
        /// </summary>
        public ChartLegendFocusHighlightBorderSettings Border { get; set; } = new ChartLegendFocusHighlightBorderSettings();
        public System.Collections.Generic.Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        protected virtual System.Collections.Generic.Dictionary<string, object> SerializeSettings()
        {
            var settings = new System.Collections.Generic.Dictionary<string, object>();
            var border = Border.Serialize();
            if (border.Any())
            {
                settings["border"] = border;
            }
            return settings;
        }

    }
}
