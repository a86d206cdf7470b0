/*
 * Carries a shape's rotation angle and writes it as "angle" only when set; an angle of 0 is still
 * written, since only null is skipped.
 */
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class DiagramShapeRotationSettings : JsonObject
    {
        public DiagramShapeRotationSettings()
        {
        }

        public double? Angle
        {
            get; set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (this.Angle != null)
            {
                json["angle"] = Angle;
            }
        }
    }
}
