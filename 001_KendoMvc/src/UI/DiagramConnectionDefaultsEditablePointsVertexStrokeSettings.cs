/*
 * Carries an optional stroke color and width for editable vertex points and writes only the values
 * that are set into the JSON dictionary.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsEditablePointsVertexStrokeSettings : JsonObject
    {
        public DiagramConnectionDefaultsEditablePointsVertexStrokeSettings()
        {
        }

        public string Color { get; set; }

        public double? Width { get; set; }

        /// <summary>
        /// Width = 2 with no Color yields only "width": 2; nothing set yields an empty dictionary.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Color.HasValue())
            {
                json["color"] = this.Color;
            }

            if (Width.HasValue)
            {
                json["width"] = this.Width;
            }
        }
    }
}
