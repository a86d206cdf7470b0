/*
 * Holds one bend point of a connection and writes its coordinates separately, so a point with only
 * X = 10 gives {"x": 10}.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// An intermediate point of a connection.
    /// </summary>
    public class DiagramConnectionPoint : JsonObject
    {
        public double? X { get; set; }

        public double? Y { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (X.HasValue)
            {
                json["x"] = X;
            }
            if (Y.HasValue)
            {
                json["y"] = Y;
            }
        }
    }
}
