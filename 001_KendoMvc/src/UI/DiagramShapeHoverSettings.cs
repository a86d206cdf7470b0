/*
 * Builds the hover options for a diagram shape, where the fill is given either as a single string
 * or as a nested fill settings object.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class DiagramShapeHoverSettings : JsonObject
    {
        public DiagramShapeHoverSettings()
        {
            Fill = new DiagramShapeHoverFillSettings();
        }


        public DiagramShapeHoverFillSettings Fill
        {
            get; set;
        }

        internal string FillValue { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A FillValue with a value takes precedence and Fill is then ignored; otherwise Fill
            // is converted and written only if it yields entries.
            if (this.FillValue.HasValue())
            {
                json["fill"] = this.FillValue;
            }
            else
            {
                var fillItem = this.Fill.ToJson();

                if (fillItem.Any())
                {
                    json["fill"] = fillItem;
                }
            }
        }
    }
}
