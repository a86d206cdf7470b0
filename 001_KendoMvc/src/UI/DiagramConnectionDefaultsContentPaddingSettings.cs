/*
 * Holds optional padding distances for the four sides of connection content and writes only the
 * sides that are set into the JSON dictionary passed to Serialize.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class DiagramConnectionDefaultsContentPaddingSettings : JsonObject
    {
        public DiagramConnectionDefaultsContentPaddingSettings()
        {
        }

        public double? Top { get; set; }

        public double? Right { get; set; }

        public double? Bottom { get; set; }

        public double? Left { get; set; }

        /// <summary>
        /// A null side adds no key, so it is left out rather than written as null; setting only Top
        /// = 5 gives just "top": 5.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Top.HasValue)
            {
                json["top"] = this.Top;
            }

            if (Right.HasValue)
            {
                json["right"] = this.Right;
            }

            if (Bottom.HasValue)
            {
                json["bottom"] = this.Bottom;
            }

            if (Left.HasValue)
            {
                json["left"] = this.Left;
            }
        }
    }
}
