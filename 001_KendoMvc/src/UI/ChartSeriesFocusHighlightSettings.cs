namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The highlight of a series point that has the keyboard focus.
    /// </summary>
    public class ChartSeriesFocusHighlightSettings
    {
        public ChartSeriesFocusHighlightBorderSettings Border { get; } = new ChartSeriesFocusHighlightBorderSettings();

        /// <summary>
        /// Only the options that are set are written.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            var border = Border.Serialize();
            if (border.Count > 0)
            {
                result["border"] = border;
            }

            return result;
        }
    }
}
