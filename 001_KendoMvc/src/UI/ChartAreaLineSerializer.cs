/*
 * Writes an area line as a chart line plus its style.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    internal class ChartAreaLineSerializer : ChartLineSerializer
    {
        private readonly ChartAreaLine line;

        public ChartAreaLineSerializer(ChartAreaLine line)
            : base(line)
        {
            this.line = line;
        }

        public override IDictionary<string, object> Serialize()
        {
            var result = base.Serialize();

            if (line.Style.HasValue)
            {
                // The enum name is lowercased, so ChartAreaStyle.Smooth is sent as "smooth"; an
                // unset style adds no key.
                result["style"] = line.Style.Value.ToString().ToLowerInvariant();
            }

            return result;
        }
    }
}
