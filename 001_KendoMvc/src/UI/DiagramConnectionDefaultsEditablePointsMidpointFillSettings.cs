/*
 * Carries an optional fill color and opacity for editable midpoints and copies only the values
 * that are set into the JSON dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEditablePointsMidpointFillSettings : JsonObject
    {
        public DiagramConnectionDefaultsEditablePointsMidpointFillSettings()
        {
        }

        public string Color { get; set; }

        public double? Opacity { get; set; }

        /// <summary>
        /// Color is written only when it passes the HasValue check, and Opacity only when it is
        /// non-null.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = this.Color;
            }

            if (Opacity.HasValue)
            {
                json["opacity"] = this.Opacity;
            }
        }
    }
}
