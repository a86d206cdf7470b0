/*
 * Turns a ChartNoteLine into a dictionary holding only the width, color and length that are set. A
 * note line with none of them set gives an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    internal class ChartNoteLineSerializer : IChartSerializer
    {
        private readonly ChartNoteLine line;

        public ChartNoteLineSerializer(ChartNoteLine line)
        {
            this.line = line;
        }

        public IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (line.Width.HasValue)
            {
                result["width"] = line.Width;
            }

            // Color is a string, so it is checked with the HasValue extension rather than the
            // nullable HasValue used for Width and Length.
            if (line.Color.HasValue())
            {
                result["color"] = line.Color;
            }

            if (line.Length.HasValue)
            {
                result["length"] = line.Length;
            }

            return result;
        }
    }
}
